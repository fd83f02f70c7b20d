/*
 * Turns the flat item sequence in XMLContent into a tree of memory maps, address blocks,
 * registers, fields and dependencies, then into the per file command text left in output. Reading
 * walks XMLContent with the shared cursor xml_index: ReadChildren and ReadValue each consume one
 * whole element, so the nested Read methods can call each other and resume at the next sibling.
 * CompileMemoryMaps converts every number text and fills perfileBase and the absolute register
 * addresses, which the dependency lookup and BuildPerfile read, so those stages must come after
 * it. BuildPerfile stores each register's lines as parallel left and right parts, AlignPerfile
 * merges them into padded lines, and CreateOutputPerfile wraps them in tree commands.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace parser
{
    // Summary:
    //     <para>The stages that CompileBuildCreatePerfile runs, in its order</para>
    internal partial class ParserCore
    {
        // Summary:
        //     <para>Read position in XMLContent while interpreting</para>
        private int xml_index;
        // Summary:
        //     <para>Component base address plus the first address block's base (B)</para>
        private uint perfileBase;
        // Summary:
        //     <para>Longest register name + 1 (the width command)</para>
        private int perfileWidth;

        /// <summary>
        /// Access codes kept in i_access; AccessCode maps "read-only" and "write-only" to the last
        /// two and every other non-null text, such as "read-write" or an unknown word, to
        /// ACCESS_READ_WRITE.
        /// </summary>
        private const uint ACCESS_READ_WRITE = 0;
        private const uint ACCESS_READ_ONLY = 1;
        private const uint ACCESS_WRITE_ONLY = 2;

        #region InterpretXMLContent
        // Summary:
        //     <para>XMLContent into MemoryMaps</para>
        private void InterpretXMLContent()
        {
            // A second call replaces the earlier result, so the old list is disposed before a new
            // empty one is made and the cursor goes back to the first item.
            if (MemoryMaps != null)
            {
                MemoryMaps.Dispose();
            }
            MemoryMaps = new SpiritMemoryMapList();
            xml_index = 0;

            // Items before the first element, such as a declaration or comments, are passed over;
            // the first Element item is taken as the root.
            while (XMLContent.Element(xml_index) != null && XMLContent.Element(xml_index).type != XmlNodeType.Element)
            {
                xml_index++;
            }
            XMLElement root = XMLContent.Element(xml_index);
            if (root == null || LocalName(root.value) != "component")
            {
                throw new InterpretXMLContentException("The file holds no component.", "component", root == null ? 0 : root.line, root == null ? 0 : root.position);
            }
            // Walks the root's children; only memoryMaps is entered and, inside it, only memoryMap
            // children are read. Every other child is left untouched by the handler, which makes
            // ReadChildren skip its whole subtree.
            ReadChildren(null, (tag, item) =>
            {
                if (tag == "memoryMaps")
                {
                    ReadChildren(null, (tag2, item2) =>
                    {
                        if (tag2 == "memoryMap")
                        {
                            MemoryMaps.ElementAdd(ReadMemoryMap());
                        }
                    });
                }
            });
            // A component whose memoryMaps is absent or holds no memoryMap is rejected here, after
            // the whole root has been read.
            if (MemoryMaps.element_count == 0)
            {
                throw new InterpretXMLContentException("No memory map found.", "memoryMaps", root.line, root.position);
            }
        }

        private static string LocalName(string name)
        {
            // Drops any namespace prefix up to the first colon: "spirit:name" gives "name". With
            // no colon IndexOf returns -1, so Substring(0) returns the name unchanged.
            return name.Substring(name.IndexOf(':') + 1);
        }

        // Summary:
        //     <para>Reads the attribute items that follow an element start</para>
        private void ReadAttributes(SpiritAttributeList attrs)
        {
            // Attributes are stored as pairs of items, a name item followed by its value item,
            // right after an element start; the loop stops at the first item that is not an
            // Attribute.
            while (XMLContent.Element(xml_index) != null && XMLContent.Element(xml_index).type == XmlNodeType.Attribute)
            {
                XMLElement item = XMLContent.Element(xml_index);
                // With attrs null the pairs are still stepped over, so the cursor lands on the
                // element's content either way.
                if (attrs != null)
                {
                    SpiritAttribute attribute = new SpiritAttribute(item.line, item.position);
                    attribute.name = item.value;
                    // The value is taken from the item right after the name item.
                    attribute.value = XMLContent.Element(xml_index + 1).value;
                    attrs.ElementAdd(attribute);
                }
                // Steps over both the name item and its value item.
                xml_index += 2;
            }
        }

        /// <summary>
        /// Returns the value of the first attribute whose local name matches, or null when none
        /// does; callers turn null into a fallback or a missing-value error.
        /// </summary>
        private static string AttributeValue(SpiritAttributeList attrs, string name)
        {
            for (int i = 0; i < attrs.element_count; i++)
            {
                if (LocalName(attrs.Element(i).name) == name)
                {
                    return attrs.Element(i).value;
                }
            }
            return null;
        }

        // Summary:
        //     <para>Reads the element at xml_index: its attributes, its own text; moves past its end</para>
        private string ReadValue(SpiritAttributeList attrs)
        {
            // The cursor must be on the element's start item; it is consumed together with its
            // attributes.
            XMLElement start = XMLContent.Element(xml_index++);
            ReadAttributes(attrs);
            string text = "";
            // depth counts open nested elements, so text inside children is ignored and only the
            // element's own EndElement ends the loop. For <a>x<b>y</b>z</a> the result is "xz".
            int depth = 0;
            while (true)
            {
                XMLElement item = XMLContent.Element(xml_index++);
                // Running off the end of XMLContent means the sequence ended before this element's
                // EndElement.
                if (item == null)
                {
                    throw new InterpretXMLContentException("Element is not closed.", LocalName(start.value), start.line, start.position);
                }
                if (item.type == XmlNodeType.Element)
                {
                    depth++;
                }
                else if (item.type == XmlNodeType.EndElement)
                {
                    // Post-decrement: the test sees the depth before this end tag, so depth 0
                    // means this EndElement closes the start element itself; nested ends only
                    // decrement.
                    if (depth-- == 0)
                    {
                        // Surrounding white space of the gathered text is removed, so an indented
                        // value such as a line break, spaces and 0x10 becomes "0x10".
                        return text.Trim();
                    }
                }
                else if (item.type == XmlNodeType.Text && depth == 0)
                {
                    text += item.value;
                }
            }
        }

        // Summary:
        //     <para>Hands each child element of the element at xml_index to handle, which reads it
        //     or leaves it to be passed over; moves past the element's end</para>
        private void ReadChildren(SpiritAttributeList attrs, Action<string, XMLElement> handle)
        {
            // Consumes the start item and its attributes, then examines each following item until
            // the matching EndElement, which is consumed too.
            XMLElement start = XMLContent.Element(xml_index++);
            ReadAttributes(attrs);
            while (true)
            {
                XMLElement item = XMLContent.Element(xml_index);
                if (item == null)
                {
                    throw new InterpretXMLContentException("Element is not closed.", LocalName(start.value), start.line, start.position);
                }
                if (item.type == XmlNodeType.EndElement)
                {
                    xml_index++;
                    return;
                }
                if (item.type == XmlNodeType.Element)
                {
                    // The handler either reads the whole child with a Read method, moving
                    // xml_index past the child's end, or leaves the cursor alone; when it has not
                    // moved, the child is read with ReadValue(null) and discarded, so unknown tags
                    // are skipped with their subtrees. A handler that moved the cursor only
                    // partway would leave this loop out of step.
                    int before = xml_index;
                    handle(LocalName(item.value), item);
                    if (xml_index == before)
                    {
                        ReadValue(null);
                    }
                }
                else
                {
                    // Text and other non-element items between children are stepped over one at a
                    // time.
                    xml_index++;
                }
            }
        }

        /// <summary>
        /// Raises the error for a required child or attribute that was not found; the message
        /// carries the spirit: prefix although the lookups themselves ignore prefixes.
        /// </summary>
        private static void Require(string value, string missing, string tag, int line, int position)
        {
            if (value == null)
            {
                throw new InterpretXMLContentException("spirit:" + missing + " is missing.", tag, line, position);
            }
        }

        private SpiritMemoryMap ReadMemoryMap()
        {
            // The position is taken before ReadChildren moves the cursor, so the map and its
            // errors point at the memoryMap start tag.
            XMLElement start = XMLContent.Element(xml_index);
            SpiritMemoryMap map = new SpiritMemoryMap(start.line, start.position);
            using (SpiritAttributeList attrs = new SpiritAttributeList())
            {
                ReadChildren(attrs, (tag, item) =>
                {
                    switch (tag)
                    {
                        // A repeated name or bitsInLau child overwrites the earlier one;
                        // addressBlock and memoryRemap entries accumulate in document order.
                        case "name": map.name = ReadValue(null); break;
                        case "bitsInLau": map.bitsInLau = ReadValue(null); break;
                        case "addressBlock": map.addressBlock.ElementAdd(ReadAddressBlock()); break;
                        case "memoryRemap": map.memoryRemap.ElementAdd(ReadMemoryRemap()); break;
                    }
                });
                // A name child takes precedence; only when none was read is a name attribute on
                // the element itself used, and the name may still stay null.
                if (map.name == null)
                {
                    map.name = AttributeValue(attrs, "name");
                }
            }
            return map;
        }

        private SpiritMemoryRemap ReadMemoryRemap()
        {
            XMLElement start = XMLContent.Element(xml_index);
            SpiritMemoryRemap remap = new SpiritMemoryRemap(start.line, start.position);
            // The attribute list is only needed to find state and is disposed at the end of the
            // using block.
            using (SpiritAttributeList attrs = new SpiritAttributeList())
            {
                ReadChildren(attrs, (tag, item) =>
                {
                    if (tag == "addressBlock")
                    {
                        remap.addressBlock.ElementAdd(ReadAddressBlock());
                    }
                });
                // The remap's state comes from its own attribute, not from a child element; it
                // later names this remap's nested tree in the output.
                remap.state = AttributeValue(attrs, "state");
            }
            Require(remap.state, "state", "memoryRemap", start.line, start.position);
            return remap;
        }

        private SpiritAddressBlock ReadAddressBlock()
        {
            XMLElement start = XMLContent.Element(xml_index);
            SpiritAddressBlock block = new SpiritAddressBlock(start.line, start.position);
            // The block's own attributes go to block.attributes, while baseAddress, bitOffset,
            // range and width keep their attributes in separate lists.
            ReadChildren(block.attributes, (tag, item) =>
            {
                switch (tag)
                {
                    case "baseAddress": block.baseAddress = ReadValue(block.baseAddressAttributes); break;
                    case "bitOffset": block.bitOffset = ReadValue(block.bitOffsetAttributes); break;
                    case "range": block.range = ReadValue(block.rangeAttributes); break;
                    case "width": block.width = ReadValue(block.widthAttributes); break;
                    case "usage": block.usage = ReadValue(null); break;
                    case "volatile": block._volatile = ReadValue(null); break;
                    case "access": block.access = ReadValue(null); break;
                    case "register": block.registers.ElementAdd(ReadRegister()); break;
                }
            });
            // Only baseAddress is required; range, width, bitOffset and the others may stay null
            // and are later compiled as 0 or inherited.
            Require(block.baseAddress, "baseAddress", "addressBlock", start.line, start.position);
            return block;
        }

        private SpiritRegister ReadRegister()
        {
            XMLElement start = XMLContent.Element(xml_index);
            SpiritRegister register = new SpiritRegister(start.line, start.position);
            ReadChildren(null, (tag, item) =>
            {
                switch (tag)
                {
                    case "name": register.name = ReadValue(null); break;
                    // Each dim child adds one array dimension in document order; the first one
                    // becomes the leftmost index in the element names.
                    case "dim": register.dims.ElementAdd(ReadValue(null)); break;
                    case "addressOffset": register.addressOffset = ReadValue(null); break;
                    case "size": register.size = ReadValue(register.size_attributes); break;
                    case "volatile": register._volatile = ReadValue(null); break;
                    case "access": register.access = ReadValue(null); break;
                    case "description": register.description = ReadValue(null); break;
                    case "dependency": register.dependiences.ElementAdd(ReadDependency()); break;
                    case "field": register.fields.ElementAdd(ReadField()); break;
                    // reset is a container: only its value child is kept, and a later value child
                    // overwrites an earlier one.
                    case "reset":
                        ReadChildren(null, (tag2, item2) =>
                        {
                            if (tag2 == "value")
                            {
                                register.resetValue = ReadValue(null);
                            }
                        });
                        break;
                }
            });
            // Checked after the whole register is read, so the error points at the register start
            // tag whichever child is absent.
            Require(register.name, "name", "register", start.line, start.position);
            Require(register.addressOffset, "addressOffset", "register", start.line, start.position);
            Require(register.size, "size", "register", start.line, start.position);
            return register;
        }

        private SpiritDependency ReadDependency()
        {
            XMLElement start = XMLContent.Element(xml_index);
            SpiritDependency dependency = new SpiritDependency(start.line, start.position);
            ReadChildren(null, (tag, item) =>
            {
                switch (tag)
                {
                    case "registerRef": dependency.registerRef = ReadValue(null); break;
                    case "fieldRef": dependency.fieldRef = ReadValue(null); break;
                    case "value": dependency.value = ReadValue(null); break;
                    case "mask": dependency.mask = ReadValue(null); break;
                }
            });
            // registerRef is required; fieldRef, value and mask may be absent, and a missing
            // fieldRef later makes the dependency cover the whole register.
            Require(dependency.registerRef, "registerRef", "dependency", start.line, start.position);
            return dependency;
        }

        private SpiritField ReadField()
        {
            XMLElement start = XMLContent.Element(xml_index);
            SpiritField field = new SpiritField(start.line, start.position);
            ReadChildren(null, (tag, item) =>
            {
                switch (tag)
                {
                    case "name": field.name = ReadValue(null); break;
                    case "bitOffset": field.bitOffset = ReadValue(null); break;
                    case "bitWidth": field.bitWidth = ReadValue(field.bitWidthAttributes); break;
                    case "access": field.access = ReadValue(null); break;
                    case "description": field.description = ReadValue(null); break;
                    // Each values child becomes one entry holding a number and an optional display
                    // name; its own start position is used in its error.
                    case "values":
                        SpiritValues values = new SpiritValues(item.line, item.position);
                        ReadChildren(null, (tag2, item2) =>
                        {
                            if (tag2 == "value")
                            {
                                values.value = ReadValue(null);
                            }
                            else if (tag2 == "name")
                            {
                                values.name = ReadValue(null);
                            }
                        });
                        Require(values.value, "value", "values", item.line, item.position);
                        field.values.ElementAdd(values);
                        break;
                }
            });
            Require(field.name, "name", "field", start.line, start.position);
            Require(field.bitOffset, "bitOffset", "field", start.line, start.position);
            Require(field.bitWidth, "bitWidth", "field", start.line, start.position);
            // Keeps the name as read in original_name, separate from name.
            field.original_name = field.name;
            return field;
        }
        #endregion

        #region CompileMemoryMaps
        /// <summary>
        /// Wraps the number conversion so that any text it rejects, null included, stops compiling
        /// with an error that quotes the text and gives the tag position.
        /// </summary>
        private static uint Number(string text, string tag, int line, int position)
        {
            uint value = 0;
            if (Helpers.convert_SpiritNumberType(text, ref value) != 0)
            {
                throw new CompileException("Error converting value \"" + text + "\"", tag, line, position);
            }
            return value;
        }

        /// <summary>
        /// A null access inherits: a field without access inside a read-only register yields
        /// ACCESS_READ_ONLY.
        /// </summary>
        private static uint AccessCode(string access, uint inherited)
        {
            if (access == null)
            {
                return inherited;
            }
            if (access == "read-only")
            {
                return ACCESS_READ_ONLY;
            }
            return access == "write-only" ? ACCESS_WRITE_ONLY : ACCESS_READ_WRITE;
        }

        // Summary:
        //     <para>Every number text into its i_ value; absolute register addresses</para>
        private void CompileMemoryMaps()
        {
            uint componentBase = Number(baseAddress, "component", 0, 0);
            // first is shared by every block of every map, remap blocks included, so perfileBase
            // comes from the first block in walk order: the first direct block of the first map,
            // or a remap block when no direct block comes before it.
            bool first = true;
            for (int m = 0; m < MemoryMaps.element_count; m++)
            {
                SpiritMemoryMap map = MemoryMaps.Element(m);
                // Without bitsInLau an addressable unit is 8 bits; 0 or a value such as 12 is
                // rejected because addresses are scaled by whole bytes per unit.
                map.i_bitsInLau = map.bitsInLau == null ? 8 : Number(map.bitsInLau, "bitsInLau", map.my_line, map.my_position);
                if (map.i_bitsInLau == 0 || map.i_bitsInLau % 8 != 0)
                {
                    throw new CompileException("bitsInLau must be a multiple of 8", "bitsInLau", map.my_line, map.my_position);
                }
                for (int b = 0; b < map.addressBlock.element_count; b++)
                {
                    CompileAddressBlock(map.addressBlock.Element(b), map.i_bitsInLau, componentBase, ref first);
                }
                for (int r = 0; r < map.memoryRemap.element_count; r++)
                {
                    SpiritMemoryRemap remap = map.memoryRemap.Element(r);
                    for (int b = 0; b < remap.addressBlock.element_count; b++)
                    {
                        CompileAddressBlock(remap.addressBlock.Element(b), map.i_bitsInLau, componentBase, ref first);
                    }
                }
            }
        }

        private void CompileAddressBlock(SpiritAddressBlock block, uint bitsInLau, uint componentBase, ref bool first)
        {
            // Bytes per addressable unit: bitsInLau 8 gives 1, 32 gives 4.
            uint lau = bitsInLau / 8;
            block.i_baseAddress = Number(block.baseAddress, "baseAddress", block.my_line, block.my_position);
            block.i_bitOffset = block.bitOffset == null ? 0 : Number(block.bitOffset, "bitOffset", block.my_line, block.my_position);
            block.i_range = block.range == null ? 0 : Number(block.range, "range", block.my_line, block.my_position);
            block.i_width = block.width == null ? 0 : Number(block.width, "width", block.my_line, block.my_position);
            block.i_access = AccessCode(block.access, ACCESS_READ_WRITE);
            if (first)
            {
                // Example: component base 0x40000000, first block base 0x100 and bitsInLau 16 give
                // perfileBase 0x40000000 + 0x100 * 2 = 0x40000200.
                perfileBase = componentBase + block.i_baseAddress * lau;
                first = false;
            }
            for (int r = 0; r < block.registers.element_count; r++)
            {
                SpiritRegister register = block.registers.Element(r);
                register.i_addressOffset = Number(register.addressOffset, "addressOffset", register.my_line, register.my_position);
                register.i_size = Number(register.size, "size", register.my_line, register.my_position);
                // Access is inherited block, then register, then field, each level used when the
                // one below gives none.
                register.i_access = AccessCode(register.access, block.i_access);
                register.i_bitsInLau = bitsInLau;
                // Block base and register offset are both in addressable units and are scaled
                // together: base 0x100, offset 0x4 and lau 1 on component base 0x40000000 give
                // 0x40000104.
                register.ADDRESS = componentBase + (block.i_baseAddress + register.i_addressOffset) * lau;
                register.groupPrefix = groupPrefix;
                for (int d = 0; d < register.dims.element_count; d++)
                {
                    register.i_dims.ElementAdd(Number(register.dims.Element(d), "dim", register.my_line, register.my_position));
                }
                for (int d = 0; d < register.dependiences.element_count; d++)
                {
                    // Dependencies and value entries compile their own texts here; a dependency's
                    // register and field are looked up later, in the dependency stage.
                    register.dependiences.Element(d).Compile();
                }
                for (int f = 0; f < register.fields.element_count; f++)
                {
                    SpiritField field = register.fields.Element(f);
                    field.i_bitOffset = Number(field.bitOffset, "bitOffset", field.my_line, field.my_position);
                    field.i_bitWidth = Number(field.bitWidth, "bitWidth", field.my_line, field.my_position);
                    field.i_access = AccessCode(field.access, register.i_access);
                    // Every field gets the same five format codes, one per bit width 1 to 5;
                    // BuildField picks the entry for its width to choose decimal, hex or binary
                    // value texts.
                    field.i_bitfield = new int[] { bitfield1, bitfield2, bitfield3, bitfield4, bitfield5 };
                    for (int v = 0; v < field.values.element_count; v++)
                    {
                        field.values.Element(v).Compile();
                    }
                }
            }
        }
        #endregion

        #region CompileRegistersDependencyInMemoryMaps
        // Summary:
        //     <para>Every address block of the component, remapped ones included</para>
        private List<SpiritAddressBlock> AllAddressBlocks()
        {
            // Order is per map: direct blocks first, then each remap's blocks. The dependency
            // search, BuildPerfile and AlignPerfile walk this order, and CreateOutputPerfile walks
            // the maps the same way.
            List<SpiritAddressBlock> blocks = new List<SpiritAddressBlock>();
            for (int m = 0; m < MemoryMaps.element_count; m++)
            {
                SpiritMemoryMap map = MemoryMaps.Element(m);
                for (int b = 0; b < map.addressBlock.element_count; b++)
                {
                    blocks.Add(map.addressBlock.Element(b));
                }
                for (int r = 0; r < map.memoryRemap.element_count; r++)
                {
                    for (int b = 0; b < map.memoryRemap.Element(r).addressBlock.element_count; b++)
                    {
                        blocks.Add(map.memoryRemap.Element(r).addressBlock.Element(b));
                    }
                }
            }
            return blocks;
        }

        // Summary:
        //     <para>Finds each dependency's register and field</para>
        private void CompileRegistersDependencyInMemoryMaps()
        {
            List<SpiritAddressBlock> blocks = AllAddressBlocks();
            // matches[b] belongs to blocks[b]; each list is made once so every lookup in that
            // block reuses it, and all are disposed in the finally block even when a lookup
            // throws.
            List<RegisterMatchList> matches = new List<RegisterMatchList>();
            foreach (SpiritAddressBlock block in blocks)
            {
                matches.Add(new RegisterMatchList());
            }
            try
            {
                foreach (SpiritAddressBlock block in blocks)
                {
                    for (int r = 0; r < block.registers.element_count; r++)
                    {
                        SpiritRegister register = block.registers.Element(r);
                        for (int d = 0; d < register.dependiences.element_count; d++)
                        {
                            SpiritDependency dependency = register.dependiences.Element(d);
                            SpiritRegister found = null;
                            // Blocks are searched in order and the first block yielding a register
                            // wins, so a name present in two blocks resolves to the earlier one.
                            for (int b = 0; b < blocks.Count && found == null; b++)
                            {
                                found = FindRegister(blocks[b].registers, matches[b], dependency.registerRef);
                            }
                            if (found == null)
                            {
                                throw new CompileRegistersDependencyInMemoryMapsException("Register \"" + dependency.registerRef + "\" not found", "dependency", dependency.my_line, dependency.my_position);
                            }
                            // Uses ADDRESS and i_size set by CompileMemoryMaps; the size in bytes
                            // is bits / 8, so 32 gives 4.
                            dependency.dregister_address = found.ADDRESS;
                            dependency.dregister_size = found.i_size / 8;
                            // Without fieldRef the dependency covers the whole register: bit 0 and
                            // a width equal to the register size.
                            dependency.dbitOffset = 0;
                            dependency.dbitWidth = found.i_size;
                            if (dependency.fieldRef != null)
                            {
                                SpiritField field = null;
                                for (int f = 0; f < found.fields.element_count && field == null; f++)
                                {
                                    // Field names are compared exactly, case included, and the
                                    // first match is used.
                                    if (found.fields.Element(f).name == dependency.fieldRef)
                                    {
                                        field = found.fields.Element(f);
                                    }
                                }
                                if (field == null)
                                {
                                    throw new CompileRegistersDependencyInMemoryMapsException("Field \"" + dependency.fieldRef + "\" not found in register \"" + dependency.registerRef + "\"", "dependency", dependency.my_line, dependency.my_position);
                                }
                                dependency.dbitOffset = field.i_bitOffset;
                                dependency.dbitWidth = field.i_bitWidth;
                            }
                        }
                    }
                }
            }
            finally
            {
                foreach (RegisterMatchList list in matches)
                {
                    list.Dispose();
                }
            }
        }
        #endregion

        #region BuildPerfile
        private static string Hex(ulong value)
        {
            // Uppercase hex with 0x and at least two digits: 5 gives "0x05", 0x1A3 gives "0x1A3".
            return "0x" + Convert.ToString((long)value, 16).ToUpper().PadLeft(2, '0');
        }

        private static string Text(string description, string name)
        {
            // A null or empty description falls back to the name; otherwise every run of white
            // space, line breaks included, becomes one space and double quotes become single
            // quotes, since the text goes between double quotes and must stay on one line.
            if (string.IsNullOrEmpty(description))
            {
                return name;
            }
            return Regex.Replace(description, @"\s+", " ").Trim().Replace('"', '\'');
        }

        private static uint ElementCount(SpiritRegister register)
        {
            // Product of all dims: dims 2 and 3 give 6; a register without dims counts as one
            // element, and a zero dim gives zero.
            uint count = 1;
            for (int d = 0; d < register.i_dims.element_count; d++)
            {
                count *= register.i_dims.Element(d);
            }
            return count;
        }

        // Summary:
        //     <para>NAME[i][j] of array element idx, in C order</para>
        private static string ElementName(SpiritRegister register, uint idx)
        {
            string suffix = "";
            // Splits idx from the last dim inward, so the last index varies fastest. With dims 2
            // and 3, idx 4: 4 % 3 = 1, then 1 % 2 = 1, giving NAME[1][1]. A zero dim prints [0]
            // instead of dividing by zero.
            for (int d = register.i_dims.element_count - 1; d >= 0; d--)
            {
                uint dim = register.i_dims.Element(d);
                suffix = "[" + (dim == 0 ? 0 : idx % dim) + "]" + suffix;
                idx = dim == 0 ? 0 : idx / dim;
            }
            return register.name + suffix;
        }

        private bool ArrayButton(SpiritRegister register)
        {
            // An array register becomes one dump button instead of element lines when the limit is
            // on and its element count exceeds arrayLimit, e.g. 64 elements with arrayLimit 32.
            return arrayLimitEnable != 0 && register.i_dims.element_count != 0 && ElementCount(register) > (uint)arrayLimit;
        }

        // Summary:
        //     <para>Access width in bytes, replaced by its "instead" width until allowed</para>
        private int AccessWidth(SpiritRegister register)
        {
            int bytes = 0;
            switch (register.i_size)
            {
                case 8: bytes = 1; break;
                case 16: bytes = 2; break;
                case 24: bytes = 3; break;
                case 32: bytes = 4; break;
                case 64: bytes = 8; break;
                default:
                    throw new BuildException("Register size " + register.i_size + " is not supported.", "register", register.my_line, register.my_position);
            }
            // Each pass makes at most one replacement, so four passes follow a chain through all
            // four replaceable widths: from 1 byte with byte and word disallowed, insteadByte 2
            // and insteadWord 4, the result is 4 when long is allowed. Width 8 is never replaced.
            for (int i = 0; i < 4; i++)
            {
                if (bytes == 1 && !allowByte) bytes = insteadByte;
                else if (bytes == 2 && !allowWord) bytes = insteadWord;
                else if (bytes == 3 && !allowTbyte) bytes = insteadTbyte;
                else if (bytes == 4 && !allowLong) bytes = insteadLong;
            }
            return bytes;
        }

        private static string AccessName(int bytes)
        {
            // Any width other than 1 to 4, 8 included, is named quad.
            switch (bytes)
            {
                case 1: return "byte";
                case 2: return "word";
                case 3: return "tbyte";
                case 4: return "long";
                default: return "quad";
            }
        }

        private static string FormatValue(uint value, uint width, int format)
        {
            // format 1 gives uppercase hex without prefix, 2 gives binary padded to the field
            // width (5 in 4 bits is "0101"), anything else decimal.
            if (format == 1)
            {
                return Convert.ToString((long)value, 16).ToUpper();
            }
            if (format == 2)
            {
                return Convert.ToString((long)value, 2).PadLeft((int)width, '0');
            }
            return value.ToString();
        }

        // Summary:
        //     <para>The per file text of every register</para>
        private void BuildPerfile()
        {
            List<SpiritAddressBlock> blocks = AllAddressBlocks();
            // First pass: counts registers for progress and finds the longest name shown in a line
            // command, so all quoted texts can start after one common width.
            int total = 0, done = 0;
            int longest = 0;
            foreach (SpiritAddressBlock block in blocks)
            {
                total += block.registers.element_count;
                for (int r = 0; r < block.registers.element_count; r++)
                {
                    SpiritRegister register = block.registers.Element(r);
                    // For an array shown element by element the last element's name is measured,
                    // since it has the largest index in every dim; R with dim 10 measures "R[9]".
                    string name = ArrayButton(register) || register.i_dims.element_count == 0 ? register.name : ElementName(register, ElementCount(register) - 1);
                    longest = Math.Max(longest, name.Length);
                }
            }
            // perfileWidth feeds the width command, the blank textline rows and the row length
            // measured in ColumnsFor.
            perfileWidth = longest + 1;
            // The hex of perfileBase, used in the optional base line of the header.
            baseAddressFromXML = Hex(perfileBase);

            foreach (SpiritAddressBlock block in blocks)
            {
                for (int r = 0; r < block.registers.element_count; r++)
                {
                    BuildRegister(block.registers.Element(r));
                    // Reports percent done after each register: 3 of 8 gives 37. With no registers
                    // the loop never runs, so total 0 is never divided by.
                    worker.ReportProgress(1, ++done * 100 / total);
                }
            }
        }

        private void BuildRegister(SpiritRegister register)
        {
            // left and right grow together, one entry per output line; an empty right entry marks
            // a line with no quoted part, which AlignPerfile leaves unpadded.
            List<string> left = new List<string>();
            List<string> right = new List<string>();
            int bytes = AccessWidth(register);
            string acc = AccessName(bytes);
            uint count = ElementCount(register);
            // Elements are laid out size / 8 bytes apart, taken from the register size even when
            // AccessWidth substitutes another access width.
            uint stride = register.i_size / 8;

            // All dependency conditions are joined with && into one if, closed by the endif below,
            // so the whole register output is conditional.
            if (register.dependiences.element_count != 0)
            {
                string condition = "";
                for (int d = 0; d < register.dependiences.element_count; d++)
                {
                    register.dependiences.Element(d).Build(groupPrefix);
                    condition += (d == 0 ? "" : "&&") + register.dependiences.Element(d).output;
                }
                left.Add("if " + condition);
                right.Add("");
            }
            if (ArrayButton(register))
            {
                // The dump covers every element from the register's absolute address: 64 elements
                // of 4 bytes give ++0xFF.
                left.Add("button \"" + register.name + "\" \"data.dump " + groupPrefix + ":" + Hex(register.ADDRESS) + "++" + Hex((ulong)count * stride - 1) + "\"");
                right.Add("");
            }
            else
            {
                // Fields are built first because ColumnsFor needs each field's longest value text.
                for (int f = 0; f < register.fields.element_count; f++)
                {
                    BuildField(register.fields.Element(f));
                }
                int columnsUsed = ColumnsFor(register);
                string group = register.i_access == ACCESS_READ_ONLY ? "rgroup." : register.i_access == ACCESS_WRITE_ONLY ? "wgroup." : "group.";
                for (uint i = 0; i < count; i++)
                {
                    // Offsets are relative to perfileBase: ADDRESS 0x40000104 and perfileBase
                    // 0x40000100 give 0x04 for element 0 and 0x0C for element 2 with stride 4.
                    string offset = Hex(register.ADDRESS - perfileBase + i * stride);
                    string name = register.i_dims.element_count == 0 ? register.name : ElementName(register, i);
                    // For a 4 byte access this gives e.g. group.long 0x04++0x03, with the rgroup
                    // or wgroup form chosen above for read-only or write-only registers.
                    left.Add(group + acc + " " + offset + "++" + Hex((ulong)bytes - 1));
                    right.Add("");
                    left.Add("line." + acc + " " + offset);
                    right.Add("\"" + name + "," + Text(register.description, register.name) + "\"");
                    for (int f = 0; f < register.fields.element_count; f++)
                    {
                        // A blank textline padded to perfileWidth starts each new row of fields:
                        // with 3 columns, before fields 3, 6 and so on.
                        if (f != 0 && f % columnsUsed == 0)
                        {
                            left.Add("textline \"" + new string(' ', perfileWidth) + "\"");
                            right.Add("");
                        }
                        left.Add(FieldCommand(register.fields.Element(f), acc, offset));
                        right.Add(register.fields.Element(f).output_right);
                    }
                }
            }
            if (register.dependiences.element_count != 0)
            {
                left.Add("endif");
                right.Add("");
            }
            // Lines are joined with CRLF; AlignPerfile splits on it again and relies on both parts
            // having the same number of lines.
            register.output_left = string.Join("\r\n", left);
            register.output_right = string.Join("\r\n", right);
        }

        // Summary:
        //     <para>A field's quoted part and its longest value text, the same for every element</para>
        private void BuildField(SpiritField field)
        {
            uint width = field.i_bitWidth;
            // The quoted part holds a space, the field name, a space, a comma and the description
            // text.
            string name = "\" " + field.name + " ," + Text(field.description, field.name) + "\"";
            if (width >= 1 && width <= 5)
            {
                // Fields of 1 to 5 bits list every value: 2^width texts, e.g. 8 for 3 bits, each
                // formatted by the code for that width and replaced by the name of a values entry
                // with the same number; a later matching entry wins.
                string[] texts = new string[1 << (int)width];
                for (uint v = 0; v < texts.Length; v++)
                {
                    texts[v] = FormatValue(v, width, field.i_bitfield[width - 1]);
                    for (int i = 0; i < field.values.element_count; i++)
                    {
                        if (field.values.Element(i).i_value == v && field.values.Element(i).name != null)
                        {
                            texts[v] = field.values.Element(i).name;
                        }
                    }
                    // The longest text is what ColumnsFor adds to the field name's length when
                    // measuring a row.
                    field.max_value_lenght = Math.Max(field.max_value_lenght, texts[v].Length);
                }
                field.output_right = name + " \"" + string.Join(",", texts) + "\"";
            }
            else
            {
                // Wider fields are shown as hex, so their length is the hex digit count: 12 bits
                // give 3.
                field.max_value_lenght = ((int)width + 3) / 4;
                field.output_right = name;
            }
        }

        // Summary:
        //     <para>A field's command at one element's offset: bitfld up to 5 bits, else hexmask</para>
        private static string FieldCommand(SpiritField field, string acc, string offset)
        {
            uint width = field.i_bitWidth;
            // Bit range text: width 1 at offset 4 gives "4.", width 3 at offset 4 gives "4.--6.".
            string bits = field.i_bitOffset + (width == 1 ? "." : ".--" + (field.i_bitOffset + width - 1) + ".");
            if (width >= 1 && width <= 5)
            {
                return "bitfld." + acc + " " + offset + " " + bits;
            }
            // Fields wider than 5 bits give e.g. "hexmask.long 0x04 8.--19. 1." for offset 8,
            // width 12.
            return "hexmask." + acc + " " + offset + " " + bits + " 1.";
        }

        // Summary:
        //     <para>Fields a row: columns, fewer while a row is longer than lineLenght</para>
        private int ColumnsFor(SpiritRegister register)
        {
            // A columns value below 1 is treated as 1.
            int used = Math.Max(columns, 1);
            if (decreaseColumns == 0)
            {
                return used;
            }
            // Drops one column at a time until no row is longer than lineLenght. A row's length is
            // perfileWidth plus each field's name and longest value: with perfileWidth 20,
            // lineLenght 60 and fields of 6 + 10 characters, 3 columns give 68 and 2 give 52, so 2
            // is used. One column stays even if still too long.
            while (used > 1)
            {
                bool tooLong = false;
                for (int start = 0; start < register.fields.element_count; start += used)
                {
                    int length = perfileWidth;
                    for (int f = start; f < start + used && f < register.fields.element_count; f++)
                    {
                        length += register.fields.Element(f).name.Length + register.fields.Element(f).max_value_lenght;
                    }
                    tooLong |= length > lineLenght;
                }
                if (!tooLong)
                {
                    break;
                }
                used--;
            }
            return used;
        }
        #endregion

        #region AlignPerfile and CreateOutputPerfile
        // Summary:
        //     <para>Pads the left parts so the quoted parts of one register start in one column</para>
        private void AlignPerfile()
        {
            foreach (SpiritAddressBlock block in AllAddressBlocks())
            {
                for (int r = 0; r < block.registers.element_count; r++)
                {
                    SpiritRegister register = block.registers.Element(r);
                    // Both parts were joined from parallel lists, so the split arrays have equal
                    // length.
                    string[] left = register.output_left.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    string[] right = register.output_right.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    // column is the longest left text among lines that carry a quoted part, so
                    // each register aligns on its own column.
                    int column = 0;
                    for (int i = 0; i < left.Length; i++)
                    {
                        if (right[i].Length != 0)
                        {
                            column = Math.Max(column, left[i].Length);
                        }
                    }
                    for (int i = 0; i < left.Length; i++)
                    {
                        if (right[i].Length != 0)
                        {
                            // Pads to column and adds one space before the quoted part; lines
                            // without one stay as they are. The merged text replaces output_left,
                            // which CreateOutputPerfile prints.
                            left[i] = left[i].PadRight(column) + " " + right[i];
                        }
                    }
                    register.output_left = string.Join("\r\n", left);
                }
            }
        }

        private static void AppendBlock(StringBuilder text, SpiritAddressBlock block, string indent)
        {
            for (int r = 0; r < block.registers.element_count; r++)
            {
                // Each line of the register gets the indent and a CRLF.
                foreach (string line in block.registers.Element(r).output_left.Split(new string[] { "\r\n" }, StringSplitOptions.None))
                {
                    text.Append(indent).Append(line).Append("\r\n");
                }
            }
        }

        // Summary:
        //     <para>Joins everything into output</para>
        private void CreateOutputPerfile()
        {
            StringBuilder text = new StringBuilder();
            // The header is a tree command named after the component; the base and width lines
            // after it are indented two spaces like the registers.
            text.Append(treeOpen != 0 ? "tree.open \"" : "tree \"").Append(componentName).Append("\"\r\n");
            // The base line is written only when setBaseAddressingInPhFile is set; register
            // offsets are relative to perfileBase either way.
            if (setBaseAddressingInPhFile)
            {
                text.Append("  base ").Append(groupPrefix).Append(":").Append(baseAddressFromXML).Append("\r\n");
            }
            text.Append("  width ").Append(perfileWidth).Append(".\r\n");
            for (int m = 0; m < MemoryMaps.element_count; m++)
            {
                SpiritMemoryMap map = MemoryMaps.Element(m);
                for (int b = 0; b < map.addressBlock.element_count; b++)
                {
                    AppendBlock(text, map.addressBlock.Element(b), "  ");
                }
                // Each remap gets its own nested tree named by its state, with its registers
                // indented four spaces and closed by tree.end.
                for (int r = 0; r < map.memoryRemap.element_count; r++)
                {
                    SpiritMemoryRemap remap = map.memoryRemap.Element(r);
                    text.Append("  tree \"").Append(remap.state).Append("\"\r\n");
                    for (int b = 0; b < remap.addressBlock.element_count; b++)
                    {
                        AppendBlock(text, remap.addressBlock.Element(b), "    ");
                    }
                    text.Append("  tree.end\r\n");
                }
            }
            text.Append("tree.end\r\n\r\n");
            // The whole text, ending with the closing tree.end and a blank line, is stored in
            // output.
            output = text.ToString();
        }
        #endregion
    }
}
