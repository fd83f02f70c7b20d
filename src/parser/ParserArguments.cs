/*
 * Gathers parser settings into one object of public fields with no constructor, checks or defaults
 * of its own. Every field therefore starts at the language default (null, 0 or false) until a
 * caller assigns it. Several on/off style settings are typed int rather than bool.
 */
using System.Collections;

namespace parser
{
    public class ParserArguments
    {
        public string para_filename;
        public string para_componentName;
        public string para_baseAddress;
        public string para_groupPrefix;

        public int para_treeOpen;
        public int para_columns;
        public int para_decreaseColumns;
        public int para_lineLenght;

        public int para_bitfield1;
        public int para_bitfield2;
        public int para_bitfield3;
        public int para_bitfield4;
        public int para_bitfield5;
        public int para_arrayLimit;
        public int para_arrayLimitEnable;
        public int para_access_xsd_schema_from_internet;
        public int para_validateXMLFile;

        public bool para_allowByte;
        public bool para_allowWord;
        public bool para_allowTbyte;
        public bool para_allowLong;
        public int para_insteadByte;
        public int para_insteadWord;
        public int para_insteadTbyte;
        public int para_insteadLong;

        public bool para_allowGeneratingPhFiles;
        public bool para_setBaseAddressingInPhFile;

        /// <summary>
        /// This is an untyped ArrayList, so nothing enforces what kind of element is stored in it,
        /// and it stays null until assigned.
        /// </summary>
        public System.Collections.ArrayList para_schemaLocations;
    }
}
