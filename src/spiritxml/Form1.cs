/*
 * Main window of a converter that turns SpiritXML component files into a Perfile (.per), plus a
 * menu file (.men), a .p file, optional .ph files and a log. A ProjectDefinition holds the project
 * settings and a ComponentsClass, which is a linked list of ComponentClass records of 24 strings
 * each. Control handlers edit that project and set ProjectDirty. SynchronizeProjectToTable copies
 * the project back into the controls. SaveProjectToFile and LoadProjectFromFile keep the project
 * as XML checked against an inline schema. StartStopProcessing opens the output writers and starts
 * a BackgroundWorker, which runs ProcessingThread. Its progress and completion events come back on
 * the UI thread and write the log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using parser;

namespace spiritxml
{
  public partial class Form1 : Form
  {
    #region Inner Classes

    /// <summary>
    /// One node of the component list: 24 setting strings, links to its neighbours, and two flags
    /// that mark the ends of the list. ComponentsClass.ComponentAdd is the only code shown that
    /// creates nodes.
    /// </summary>
    private class ComponentClass : IDisposable
    {
      /// <summary>
      /// Code that walks the list by index follows next a counted number of times. The list ends
      /// are therefore found through components_count and the end flags, not through null links.
      /// </summary>
      public ComponentClass previous;
      public ComponentClass next;
      /// <summary>
      /// List operations set these when the node becomes or stops being the head or the tail.
      /// </summary>
      public Boolean isPreviousNull, isNextNull;
      /// <summary>
      /// Full path of the source XML file. The grid shows only its file-name part, and the
      /// duplicate check in AddComponentToProject compares the full path.
      /// </summary>
      public String fileName;       //name of file with the component
      public String componentName;        //name of component used in Perfile
      public String baseAddress;        //string which specifies the component address
      public String groupPrefix;      //prefix of group of registers
      /// <summary>
      /// Holds "Yes" or "No" text. IncludedComponents treats any value other than exactly "Yes" as
      /// included.
      /// </summary>
      public String excluded;
      public String treeOpen;
      /// <summary>
      /// columns, lineLenght and arrayLimit hold numbers as text. They are parsed with
      /// Convert.ToInt32 only when a run starts in ProcessingThread, so non-numeric text is
      /// accepted here and fails the run later.
      /// </summary>
      public String columns;               //displayed items per line
      public String decreaseColumns;       //used when lenght of line is longer than [number_of_characters_in_line]
      public String lineLenght;
      public String arrayLimit;
      public String arrayLimitEnable;
      /// <summary>
      /// Each bitfield format is "Decimal", "Hexadecimal" or "Binary". ConvertFormat maps these to
      /// 0, 2 and 1 for the parser, and any other text to 0.
      /// </summary>
      public String bitfield1_format;
      public String bitfield2_format;
      public String bitfield3_format;
      public String bitfield4_format;
      public String bitfield5_format;
      /// <summary>
      /// Each allowX holds "Yes" or "No". The matching insteadX names the replacement access
      /// ("Word", "Tbyte", "Long" or "Quad"). It is written by the dialogs only when allowX is
      /// "No", and ConvertInsteadToAccessWidth turns it into a byte width.
      /// </summary>
      public String allowByte;
      public String insteadByte;
      public String allowWord;
      public String insteadWord;
      public String allowTbyte;
      public String insteadTbyte;
      public String allowLong;
      public String insteadLong;

      /// <summary>
      /// The parameter order is the contract for every caller: the bitfield formats come before
      /// arrayLimit and arrayLimitEnable. This differs from the order in which the fields are
      /// declared. ComponentFieldNames and the values array in SaveProjectToFile follow this
      /// parameter order.
      /// </summary>
      public ComponentClass(String para_fileName, String para_componentName, String para_baseAddress, String para_groupPrefix, String para_excluded, String para_treeOpen, String para_columns, String para_decreaseColumns, String para_lineLenght, String para_bitfield1_format, String para_bitfield2_format, String para_bitfield3_format, String para_bitfield4_format, String para_bitfield5_format, String para_arrayLimit, String para_arrayLimitEnable, String para_allowByte, String para_insteadByte, String para_allowWord, String para_insteadWord, String para_allowTbyte, String para_insteadTbyte, String para_allowLong, String para_insteadLong)
      {
        // String.Copy throws ArgumentNullException on null, so all 24 arguments must be non-null
        // strings. The loader passes XmlNode.InnerText values, and the other callers pass getter
        // results or literals.
        fileName = String.Copy(para_fileName);
        componentName = String.Copy(para_componentName);
        baseAddress = String.Copy(para_baseAddress);
        groupPrefix = String.Copy(para_groupPrefix);
        excluded = String.Copy(para_excluded);
        treeOpen = String.Copy(para_treeOpen);
        columns = String.Copy(para_columns);
        decreaseColumns = String.Copy(para_decreaseColumns);
        lineLenght = String.Copy(para_lineLenght);
        arrayLimit = String.Copy(para_arrayLimit);
        arrayLimitEnable = String.Copy(para_arrayLimitEnable);
        bitfield1_format = String.Copy(para_bitfield1_format);
        bitfield2_format = String.Copy(para_bitfield2_format);
        bitfield3_format = String.Copy(para_bitfield3_format);
        bitfield4_format = String.Copy(para_bitfield4_format);
        bitfield5_format = String.Copy(para_bitfield5_format);
        allowByte = String.Copy(para_allowByte);
        insteadByte = String.Copy(para_insteadByte);
        allowWord = String.Copy(para_allowWord);
        insteadWord = String.Copy(para_insteadWord);
        allowTbyte = String.Copy(para_allowTbyte);
        insteadTbyte = String.Copy(para_insteadTbyte);
        allowLong = String.Copy(para_allowLong);
        insteadLong = String.Copy(para_insteadLong);
      }

      /// <summary>
      /// The body is empty, so disposing a node releases nothing by itself. The node becomes
      /// collectable once the list no longer links to it.
      /// </summary>
      protected virtual void Dispose(Boolean isDisposing)
      {
      }

      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The list is indexed by position from first. Every getter, setter, delete and swap walks idx
    /// steps from the head, so one access costs O(idx) and a loop over all components costs O(n²).
    /// An idx at or above components_count makes setters do nothing and getters return "".
    /// </summary>
    private class ComponentsClass : IDisposable  //bidirectional list
    {
      /// <summary>
      /// Read directly as the loop bound by ProjectDefinition and Form1. Only ComponentAdd and
      /// ComponentDelete change it.
      /// </summary>
      public int components_count;
      private ComponentClass first, last;
      /// <summary>
      /// isFirstNull is true only while the list is empty. ComponentAdd tests it to decide whether
      /// to start a new list or to append.
      /// </summary>
      private Boolean isFirstNull, isLastNull;

      public ComponentsClass()
      {
        components_count = 0;
        isFirstNull = true;
        isLastNull = true;
      }

      protected virtual void Dispose(bool isDisposing)
      {
        // Empties the list by deleting index 0 until the count reaches zero. Each call takes the
        // single-node or head branch of ComponentDelete, so each deletion needs no walk.
        if (isDisposing)
        {
          if (components_count != 0)
          {
            do
            {
              ComponentDelete(0);

            } while (components_count != 0);
          }
        }
      }

      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }

      public void ComponentAdd(String fileName, String componentName, String baseAddress, String groupPrefix, String excluded, String treeOpen, String columns, String decreaseColumns, String lineLenght, String bitfield1_format, String bitfield2_format, String bitfield3_format, String bitfield4_format, String bitfield5_format, String arrayLimit, String arrayLimitEnable, String allowByte, String insteadByte, String allowWord, String insteadWord, String allowTbyte, String insteadTbyte, String allowLong, String insteadLong)
      {
        ComponentClass tempComponent;

        // The count is raised before linking. Both branches below always add exactly one node at
        // the tail, so new components always get the highest index.
        components_count = components_count + 1;
        if (isFirstNull == true)
        {
          // Empty list: the new node is both first and last, and both its end flags are set.
          last = new ComponentClass(fileName, componentName, baseAddress, groupPrefix, excluded, treeOpen, columns, decreaseColumns, lineLenght, bitfield1_format, bitfield2_format, bitfield3_format, bitfield4_format, bitfield5_format, arrayLimit, arrayLimitEnable, allowByte, insteadByte, allowWord, insteadWord, allowTbyte, insteadTbyte, allowLong, insteadLong);
          first = last;
          first.isPreviousNull = true;
          first.isNextNull = true;
          isFirstNull = false;
          isLastNull = false;
        }
        else
        {
          // Non-empty list: the new node is linked after the current last. The old last then loses
          // its tail flag, and last moves to the new node.
          tempComponent = new ComponentClass(fileName, componentName, baseAddress, groupPrefix, excluded, treeOpen, columns, decreaseColumns, lineLenght, bitfield1_format, bitfield2_format, bitfield3_format, bitfield4_format, bitfield5_format, arrayLimit, arrayLimitEnable, allowByte, insteadByte, allowWord, insteadWord, allowTbyte, insteadTbyte, allowLong, insteadLong);
          tempComponent.previous = last;
          tempComponent.isPreviousNull = false;
          tempComponent.isNextNull = true;
          tempComponent.previous.next = tempComponent;
          tempComponent.previous.isNextNull = false;
          last = tempComponent;
        }
      }

      public void ComponentDelete(int idx)
      {
        ComponentClass tempComponent;

        // An index at or above the count is ignored, and the count is left as it is.
        if (idx < components_count)
        {
          // With one node, first and last are the same node. Setting the empty flags is enough,
          // because the next ComponentAdd overwrites first and last.
          if (components_count == 1)
          {
            first.Dispose();
            last.Dispose();
            isFirstNull = true;
            isLastNull = true;

          }
          else if ((idx == 0) && (components_count > 1))
          {
            // Head removal: first moves to the second node, which becomes the head. The old head
            // is reached through the new head's previous link before that link is used again.
            first = first.next;
            first.isPreviousNull = true;
            first.previous.Dispose();

          }
          else if (idx == components_count - 1)
          {
            // Tail removal mirrors the head case. last steps back one node and becomes the tail.
            last = last.previous;
            last.isNextNull = true;
            last.next.Dispose();
          }
          else
          {
            // Middle removal walks idx steps to the node and joins its two neighbours directly to
            // each other. For example, deleting index 1 from A,B,C,D links A to C and leaves
            // A,C,D.
            tempComponent = first;
            while (idx != 0)
            {
              tempComponent = tempComponent.next;
              idx--;
            }

            tempComponent.previous.next = tempComponent.next;
            tempComponent.next.previous = tempComponent.previous;

            tempComponent.Dispose();  //free the memory

          }

          // The count drops by one only after a successful unlink, so every branch above removes
          // exactly one node.
          components_count = components_count - 1;
        }
      }

      /// <summary>
      /// Exchanges the positions of two nodes by relinking them, so each node's 24 strings move
      /// with it. It does nothing with fewer than two nodes, with equal indices, or with an index
      /// at or above the count. MoveComponentUp, MoveComponentDown and the bubble sort in
      /// ComponentsSort all swap neighbouring indices.
      /// </summary>
      public void ComponentsSwap(int s1, int s2)
      {
        ComponentClass c1, c2, tempComponent;
        int tempIdx;
        var noc = components_count;

        if ((noc >= 2) && (s1 != s2) && (s1 < noc) && (s2 < noc))
        {
          // The case analysis below assumes s1 < s2. For example, a call with (3, 1) is handled as
          // (1, 3).
          if (s2 < s1) //switch indexes so that s1 < s2 (idx1 is always smaller)
          {
            tempIdx = s1;
            s1 = s2;
            s2 = tempIdx;
          }

          // Both nodes are found before any link changes, because the walks follow next pointers
          // that the relinking then rewrites.
          tempIdx = s1;
          c1 = first;
          while (tempIdx != 0)
          {
            c1 = c1.next;
            tempIdx--;
          }

          tempIdx = s2;
          c2 = first;
          while (tempIdx != 0)
          {
            c2 = c2.next;
            tempIdx--;
          }

          // The branches split by whether s1 is the head and whether s2 is the tail. Each branch
          // then splits by whether the two nodes are adjacent, because adjacent nodes point at
          // each other and need different rewiring from separated ones.
          if (s1 == 0)  //s1 is the first element
          {
            if (s2 == noc - 1)
            {
              // A two-node list: c1 and c2 link only to each other. After rewiring, c2 is the head
              // and c1 is the tail.
              if (s2 == 1)  //components_count = 2 (first and last only)
              {
                c1.next.Dispose();
                c2.previous.Dispose();
                c2.next = c1;
                c2.isNextNull = false;
                c2.isPreviousNull = true;
                c1.previous = c2;
                c1.isPreviousNull = false;
                c1.isNextNull = true;
              }
              else
              {
                // Head and tail with nodes between them: c1 takes over c2's predecessor, c2 takes
                // over c1's successor, and those two neighbours are pointed back. first and last
                // are then exchanged below.
                c1.previous = c2.previous;
                c2.next = c1.next;

                c1.previous.next = c1;
                c2.next.previous = c2;

                c2.isNextNull = false;
                c2.isPreviousNull = true;
                c1.isPreviousNull = false;
                c1.isNextNull = true;
              }

              first = c2;
              last = c1;
            }
            else
            {
              // The head and its direct successor trade places. For example, A,B,C with (0,1)
              // becomes B,A,C: A is linked to C, and B is put in front of A.
              if (s2 == 1)  //neighbouring elements at the beginning of the list
              {
                tempComponent = c2.next;

                c1.next = tempComponent;
                tempComponent.previous = c1;

                c2.isPreviousNull = true;
                c1.previous = c2;
                c2.next = c1;
              }
              else
              {
                // A head swapped with a separated interior node. The two exchange their next
                // links, c1 inherits c2's predecessor, and the three affected neighbours are
                // pointed back.
                c1.previous = c2.previous;  //s1.previous = s2.previous
                c2.isPreviousNull = true;

                tempComponent = c1.next;
                c1.next = c2.next;
                c2.next = tempComponent;

                c1.previous.next = c1;
                c1.next.previous = c1;
                c2.next.previous = c2;
              }

              first = c2;
            }
          }
          else //s1>0
          {
            if (s2 == noc - 1) /* s2==components_count-1 */
            {
              // The tail and its direct predecessor trade places. For example, A,B,C with (1,2)
              // becomes A,C,B: C is linked after A, and B after C.
              if (s1 == s2 - 1)  //neighbouring elements at the end of the list
              {
                c1.isNextNull = true;

                tempComponent = c1.previous;
                c2.previous = tempComponent;
                tempComponent.next = c2;
                c1.previous = c2;
                c2.next = c1;
              }
              else
              {
                // A separated interior node swapped with the tail. The nodes exchange
                // predecessors, c2 inherits c1's successor, and c1 becomes the new tail.
                tempComponent = c1.previous;
                c1.previous = c2.previous;
                c2.previous = tempComponent;
                c2.next = c1.next;

                c1.isNextNull = true;

                c1.previous.next = c1;
                c2.previous.next = c2;
                c2.next.previous = c2;
              }

              last = c1;
            }
            else //s2<components_count - 1
            {
              // Adjacent interior nodes. For example, A,B,C,D with (1,2): B takes D as its next
              // node, C takes A as its previous node, and then C points to B, giving A,C,B,D.
              if (s2 - s1 == 1) //s2 = s1+1, more elements before s1, more elements after s2
              {
                tempComponent = c2.next;
                c1.next = tempComponent;
                tempComponent.previous = c1;

                tempComponent = c1.previous;
                c2.previous = tempComponent;
                tempComponent.next = c2;

                c1.previous = c2;
                c2.next = c1;
              }
              else
              {
                // The general case: both previous and next links are exchanged, then all four
                // outer neighbours are repointed. For example, A,B,C,D,E with (1,3) becomes
                // A,D,C,B,E.
                tempComponent = c1.previous;
                c1.previous = c2.previous;
                c2.previous = tempComponent;

                tempComponent = c1.next;
                c1.next = c2.next;
                c2.next = tempComponent;

                c1.previous.next = c1;
                c1.next.previous = c1;
                c2.previous.next = c2;
                c2.next.previous = c2;
              }
            }
          }
        }
      }

      //---------------------------------------------------------------------GET/SET COMPONENTS PROPERTIES--------------------------------------------------------
      public void ComponentFileName(int idx, String value)
      {
        // Every getter and setter pair below follows this pattern: walk idx steps from first, then
        // read or write one field. Setters store the given reference as it is, while the
        // constructor copies each string.
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.fileName = value;
        }
      }

      /// <summary>
      /// Returns "" for an index at or above the count instead of throwing. SaveProjectToFile and
      /// op_Assign call the getters with indices below the count.
      /// </summary>
      public String ComponentFileName(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.fileName;
        }
        else
        {
          return "";
        }

      }

      public void ComponentComponentName(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.componentName = value;
        }
      }

      public String ComponentComponentName(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.componentName;
        }
        else
        {
          return "";
        }
      }

      public void ComponentBaseAddress(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.baseAddress = value;
        }
      }

      public String ComponentBaseAddress(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.baseAddress;
        }
        else
        {
          return "";
        }
      }

      public void ComponentGroupPrefix(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.groupPrefix = value;
        }
      }

      public String ComponentGroupPrefix(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.groupPrefix;
        }
        else
        {
          return "";
        }
      }

      public void ComponentExcluded(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.excluded = value;
        }
      }

      public String ComponentExcluded(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.excluded;
        }
        else
        {
          return "";
        }
      }

      public void ComponentTreeOpen(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.treeOpen = value;
        }
      }

      public String ComponentTreeOpen(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.treeOpen;
        }
        else
        {
          return "";
        }
      }

      public void ComponentColumns(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.columns = value;

        }
      }

      /// <summary>
      /// Returns the column count as text. ProcessingThread converts it with Convert.ToInt32, and
      /// the properties dialog writes it back from NumberOfColumns.Value.
      /// </summary>
      public String ComponentColumns(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.columns;
        }
        else
        {
          return "";
        }
      }

      public void ComponentDecreaseColumns(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.decreaseColumns = value;
        }
      }

      public String ComponentDecreaseColumns(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.decreaseColumns;
        }
        else
        {
          return "";
        }
      }

      public void ComponentLineLenght(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.lineLenght = value;

        }
      }

      /// <summary>
      /// The text is written back by the dialogs only while decreaseColumns is being turned on, so
      /// a stored length can outlive a later "No".
      /// </summary>
      public String ComponentLineLenght(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.lineLenght;
        }
        else
        {
          return "";
        }
      }

      public void ComponentArrayLimit(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.arrayLimit = value;

        }
      }

      public String ComponentArrayLimit(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.arrayLimit;
        }
        else
        {
          return "";
        }
      }

      public void ComponentArrayLimitEnable(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.arrayLimitEnable = value;

        }
      }

      /// <summary>
      /// Holds "Yes" or "No". ProcessingThread passes 1 to the parser only for exactly "Yes".
      /// </summary>
      public String ComponentArrayLimitEnable(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.arrayLimitEnable;
        }
        else
        {
          return "";
        }
      }

      public void ComponentBitfield1(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.bitfield1_format = value;

        }
      }

      public String ComponentBitfield1(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.bitfield1_format;
        }
        else
        {
          return "";
        }
      }

      public void ComponentBitfield2(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.bitfield2_format = value;

        }
      }

      public String ComponentBitfield2(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.bitfield2_format;
        }
        else
        {
          return "";
        }
      }

      public void ComponentBitfield3(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.bitfield3_format = value;

        }
      }

      public String ComponentBitfield3(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.bitfield3_format;
        }
        else
        {
          return "";
        }
      }

      public void ComponentBitfield4(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.bitfield4_format = value;

        }
      }

      public String ComponentBitfield4(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.bitfield4_format;
        }
        else
        {
          return "";
        }
      }

      public void ComponentBitfield5(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.bitfield5_format = value;

        }
      }

      public String ComponentBitfield5(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.bitfield5_format;
        }
        else
        {
          return "";
        }
      }

      public void ComponentAllowByte(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.allowByte = value;

        }
      }

      public String ComponentAllowByte(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.allowByte;
        }
        else
        {
          return "";
        }
      }

      public void ComponentAllowWord(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.allowWord = value;

        }
      }

      public String ComponentAllowWord(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.allowWord;
        }
        else
        {
          return "";
        }
      }

      public void ComponentAllowTbyte(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.allowTbyte = value;

        }
      }

      public String ComponentAllowTbyte(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.allowTbyte;
        }
        else
        {
          return "";
        }
      }

      public void ComponentAllowLong(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.allowLong = value;

        }
      }

      public String ComponentAllowLong(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.allowLong;
        }
        else
        {
          return "";
        }
      }

      /// <summary>
      /// Replacement access for byte registers. The single-component dialog maps it to combo index
      /// 0 for "Word", using an offset of 0.
      /// </summary>
      public void ComponentInsteadByte(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.insteadByte = value;

        }
      }

      public String ComponentInsteadByte(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.insteadByte;
        }
        else
        {
          return "";
        }
      }

      public void ComponentInsteadWord(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.insteadWord = value;

        }
      }

      public String ComponentInsteadWord(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.insteadWord;
        }
        else
        {
          return "";
        }
      }

      public void ComponentInsteadTbyte(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.insteadTbyte = value;

        }
      }

      public String ComponentInsteadTbyte(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.insteadTbyte;
        }
        else
        {
          return "";
        }
      }

      public void ComponentInsteadLong(int idx, String value)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          tempComponent.insteadLong = value;

        }
      }

      public String ComponentInsteadLong(int idx)
      {
        if (idx < components_count)
        {
          ComponentClass tempComponent;

          tempComponent = first;
          while (idx != 0)
          {
            tempComponent = tempComponent.next;
            idx--;
          }
          return tempComponent.insteadLong;
        }
        else
        {
          return "";
        }
      }

    }

    /// <summary>
    /// The state of one project: file-level settings plus the component list. Its Component*
    /// methods forward to ComponentsClass and keep the same index rules. Form1 holds one instance
    /// in project and replaces it only in NewProject.
    /// </summary>
    private class ProjectDefinition : IDisposable
    {
      public String outputFile;
      public String projectName;
      public String projectFileName;
      /// <summary>
      /// 0 means clean, and any other value means changed since the last load or save.
      /// UpdateApplicationTitle prefixes "* " to the window title while it is nonzero.
      /// </summary>
      public int ProjectDirty;
      public ComponentsClass components;

      /// <summary>
      /// Flags kept as "Yes" or "No" text, which is also the text the yesNo type of the
      /// project-file schema allows.
      /// </summary>
      public String validateXMLFiles;
      public String generateHeader;
      public String generateFilesSummary;
      /// <summary>
      /// A template in which GenerateHeader replaces $PROJECT_NAME and $DATE_TIME before writing it
      /// to the Perfile as comment lines.
      /// </summary>
      public String header;
      public String propertiesWindow;
      /// <summary>
      /// Schema file paths as strings. SchemaLocalLocationsList shows them in the same order, which
      /// lets SchemaLocationRemoveButton_Click remove both by the same index.
      /// </summary>
      public ArrayList schemaLocations;
      /// <summary>
      /// 0 or 1, which the project-file schema's flag type also enforces. The three int settings
      /// are read by ProcessingThread, not by the dialogs.
      /// </summary>
      public int accessSchemaFromInternet;

      public int allowGeneratingPhFiles;
      public int setBaseAddressingInPhFile;


      /// <summary>
      /// With a null or empty executable_path the schema list starts empty. LoadProjectFromFile
      /// relies on this so that a loaded project holds only the locations stored in its file.
      /// </summary>
      public ProjectDefinition(String executable_path)
      {
        projectName = "New Project";
        outputFile = "";
        components = new ComponentsClass();
        projectFileName = "";
        ProjectDirty = 0;

        generateHeader = "No";
        validateXMLFiles = "Yes";
        generateFilesSummary = "No";
        // The default header lines use CR LF line ends. SaveProjectToFile entitizes them so that
        // they survive a save and load.
        header = "============================================================================\r\nProject Name: $PROJECT_NAME\r\nDate of generating: $DATE_TIME\r\n============================================================================\r\n";
        propertiesWindow = "Yes";
        accessSchemaFromInternet = 0;
        allowGeneratingPhFiles = 0;
        setBaseAddressingInPhFile = 0;

        schemaLocations = new ArrayList();
        if (!string.IsNullOrEmpty(executable_path))
        {
          // Path.Combine joins the executable directory with a relative path, giving for example
          // <exe dir>\spiritxml1.1\index.xsd. Two default schema versions are listed.
          schemaLocations.Add(Path.Combine(executable_path, "spiritxml1.1\\index.xsd"));
          schemaLocations.Add(Path.Combine(executable_path, "spiritxml1.2\\index.xsd"));
        }
      }

      protected virtual void Dispose(Boolean isDisposing)
      {
        if (isDisposing)
        {
          // Emptying the component list is the only cleanup. The schema list and the strings need
          // no release.
          if (components != null)
            components.Dispose();
        }
      }

      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Appends at the end of the list, so the new component's index equals the old count.
      /// </summary>
      public void ComponentAdd(String fileName, String componentName, String baseAddress, String groupPrefix, String excluded, String treeOpen, String columns, String decreaseColumns, String lineLenght, String bitfield1_format, String bitfield2_format, String bitfield3_format, String bitfield4_format, String bitfield5_format, String arrayLimit, String arrayLimitEnable, String allowByte, String insteadByte, String allowWord, String insteadWord, String allowTbyte, String insteadTbyte, String allowLong, String insteadLong)
      {
        components.ComponentAdd(fileName, componentName, baseAddress, groupPrefix, excluded, treeOpen, columns, decreaseColumns, lineLenght, bitfield1_format, bitfield2_format, bitfield3_format, bitfield4_format, bitfield5_format, arrayLimit, arrayLimitEnable, allowByte, insteadByte, allowWord, insteadWord, allowTbyte, insteadTbyte, allowLong, insteadLong);
      }

      public void ComponentDelete(int idx)
      {
        components.ComponentDelete(idx);
      }

      /// <summary>
      /// Used for single steps by the move commands and for neighbouring pairs by ComponentsSort.
      /// </summary>
      public void ComponentSwap(int s1, int s2)
      {
        components.ComponentsSwap(s1, s2);

      }

      //---------------------------------------GET/SET COMPONENT PROPERTIES-------------------------------------
      public void ComponentFileName(int idx, String value)
      {
        components.ComponentFileName(idx, value);
      }

      public String ComponentFileName(int idx)
      {
        return components.ComponentFileName(idx);
      }

      public void ComponentComponentName(int idx, String value)
      {
        components.ComponentComponentName(idx, value);
      }

      public String ComponentComponentName(int idx)
      {
        return components.ComponentComponentName(idx);
      }

      public void ComponentBaseAddress(int idx, String value)
      {
        components.ComponentBaseAddress(idx, value);
      }

      public String ComponentBaseAddress(int idx)
      {
        return components.ComponentBaseAddress(idx);
      }

      public void ComponentGroupPrefix(int idx, String value)
      {
        components.ComponentGroupPrefix(idx, value);
      }

      public String ComponentGroupPrefix(int idx)
      {
        return components.ComponentGroupPrefix(idx);
      }

      public void ComponentExcluded(int idx, String value)
      {
        components.ComponentExcluded(idx, value);
      }

      public String ComponentExcluded(int idx)
      {
        return components.ComponentExcluded(idx);
      }

      public void ComponentTreeOpen(int idx, String value)
      {
        components.ComponentTreeOpen(idx, value);
      }

      public String ComponentTreeOpen(int idx)
      {
        return components.ComponentTreeOpen(idx);
      }

      public void ComponentColumns(int idx, String value)
      {
        components.ComponentColumns(idx, value);
      }

      public String ComponentColumns(int idx)
      {
        return components.ComponentColumns(idx);
      }

      public void ComponentDecreaseColumns(int idx, String value)
      {
        components.ComponentDecreaseColumns(idx, value);
      }

      public String ComponentDecreaseColumns(int idx)
      {
        return components.ComponentDecreaseColumns(idx);
      }

      public void ComponentLineLenght(int idx, String value)
      {
        components.ComponentLineLenght(idx, value);
      }

      public String ComponentLineLenght(int idx)
      {
        return components.ComponentLineLenght(idx);
      }

      public void ComponentArrayLimit(int idx, String value)
      {
        components.ComponentArrayLimit(idx, value);
      }

      public String ComponentArrayLimit(int idx)
      {
        return components.ComponentArrayLimit(idx);
      }

      public void ComponentArrayLimitEnable(int idx, String value)
      {
        components.ComponentArrayLimitEnable(idx, value);
      }

      public String ComponentArrayLimitEnable(int idx)
      {
        return components.ComponentArrayLimitEnable(idx);
      }

      public void ComponentBitfield1(int idx, String value)
      {
        components.ComponentBitfield1(idx, value);
      }

      public String ComponentBitfield1(int idx)
      {
        return components.ComponentBitfield1(idx);
      }

      public void ComponentBitfield2(int idx, String value)
      {
        components.ComponentBitfield2(idx, value);
      }

      public String ComponentBitfield2(int idx)
      {
        return components.ComponentBitfield2(idx);
      }

      public void ComponentBitfield3(int idx, String value)
      {
        components.ComponentBitfield3(idx, value);
      }

      public String ComponentBitfield3(int idx)
      {
        return components.ComponentBitfield3(idx);
      }

      public void ComponentBitfield4(int idx, String value)
      {
        components.ComponentBitfield4(idx, value);
      }

      public String ComponentBitfield4(int idx)
      {
        return components.ComponentBitfield4(idx);
      }

      public void ComponentBitfield5(int idx, String value)
      {
        components.ComponentBitfield5(idx, value);
      }

      public String ComponentBitfield5(int idx)
      {
        return components.ComponentBitfield5(idx);
      }

      public void ComponentAllowByte(int idx, String value)
      {
        components.ComponentAllowByte(idx, value);
      }

      public String ComponentAllowByte(int idx)
      {
        return components.ComponentAllowByte(idx);
      }

      public void ComponentAllowWord(int idx, String value)
      {
        components.ComponentAllowWord(idx, value);
      }

      public String ComponentAllowWord(int idx)
      {
        return components.ComponentAllowWord(idx);
      }

      public void ComponentAllowTbyte(int idx, String value)
      {
        components.ComponentAllowTbyte(idx, value);
      }

      public String ComponentAllowTbyte(int idx)
      {
        return components.ComponentAllowTbyte(idx);
      }

      public void ComponentAllowLong(int idx, String value)
      {
        components.ComponentAllowLong(idx, value);
      }

      public String ComponentAllowLong(int idx)
      {
        return components.ComponentAllowLong(idx);
      }

      public void ComponentInsteadByte(int idx, String value)
      {
        components.ComponentInsteadByte(idx, value);
      }

      public String ComponentInsteadByte(int idx)
      {
        return components.ComponentInsteadByte(idx);
      }

      public void ComponentInsteadWord(int idx, String value)
      {
        components.ComponentInsteadWord(idx, value);
      }

      public String ComponentInsteadWord(int idx)
      {
        return components.ComponentInsteadWord(idx);
      }

      public void ComponentInsteadTbyte(int idx, String value)
      {
        components.ComponentInsteadTbyte(idx, value);
      }

      public String ComponentInsteadTbyte(int idx)
      {
        return components.ComponentInsteadTbyte(idx);
      }

      public void ComponentInsteadLong(int idx, String value)
      {
        components.ComponentInsteadLong(idx, value);
      }

      public String ComponentInsteadLong(int idx)
      {
        return components.ComponentInsteadLong(idx);
      }

      /// <summary>
      /// Copies right into left in place; despite its name it is a plain static method, not an
      /// operator. left keeps its own ComponentsClass object and gets new nodes built from right's
      /// getters. As a result Form1.project keeps the same object across a project load.
      /// </summary>
      public static void op_Assign(ProjectDefinition left, ProjectDefinition right)
      {
        int c;

        // Empties left by deleting index 0 repeatedly, which is the cheap head-removal branch each
        // time.
        if (left.components.components_count != 0) //delete all components from actual project
        {
          do
          {
            left.components.ComponentDelete(0);

          } while (left.components.components_count != 0);
        }

        for (c = 0; c < right.components.components_count; c++)
        {
          ComponentsClass rc = right.components;

          // The getter order here must match ComponentAdd's parameter order exactly, or the values
          // land in the wrong fields.
          left.ComponentAdd(rc.ComponentFileName(c), rc.ComponentComponentName(c), rc.ComponentBaseAddress(c), rc.ComponentGroupPrefix(c), rc.ComponentExcluded(c), rc.ComponentTreeOpen(c), rc.ComponentColumns(c), rc.ComponentDecreaseColumns(c), rc.ComponentLineLenght(c), rc.ComponentBitfield1(c), rc.ComponentBitfield2(c), rc.ComponentBitfield3(c), rc.ComponentBitfield4(c), rc.ComponentBitfield5(c), rc.ComponentArrayLimit(c), rc.ComponentArrayLimitEnable(c), rc.ComponentAllowByte(c), rc.ComponentInsteadByte(c), rc.ComponentAllowWord(c), rc.ComponentInsteadWord(c), rc.ComponentAllowTbyte(c), rc.ComponentInsteadTbyte(c), rc.ComponentAllowLong(c), rc.ComponentInsteadLong(c));
        }

        left.projectName = right.projectName;
        left.projectFileName = right.projectFileName;
        left.outputFile = right.outputFile;
        left.validateXMLFiles = right.validateXMLFiles;

        left.generateHeader = right.generateHeader;
        left.generateFilesSummary = right.generateFilesSummary;
        left.header = right.header;
        // The dirty flag is copied as well; LoadProjectFromFile sets it to 0 on the loaded copy,
        // so the project is clean after a load.
        left.ProjectDirty = right.ProjectDirty;
        left.propertiesWindow = right.propertiesWindow;
        left.accessSchemaFromInternet = right.accessSchemaFromInternet;
        // left gets a new list rather than sharing right's, because LoadProjectFromFile disposes
        // right straight after the copy. The string elements themselves are shared.
        left.schemaLocations = new ArrayList();

        left.allowGeneratingPhFiles = right.allowGeneratingPhFiles;
        left.setBaseAddressingInPhFile = right.setBaseAddressingInPhFile;

        for (c = 0; c < right.schemaLocations.Count; c++)
          left.schemaLocations.Add(right.schemaLocations[c]);
      }

    }

    #endregion

    #region Properties
    /// <summary>
    /// Static link to the form, set in the constructor after InitializeComponent. The worker's
    /// progress and completion handlers write the log file through it.
    /// </summary>
    public static Form1 This;
    /// <summary>
    /// These remember the sort dialog's radio choices between openings. The constructor starts them
    /// as "component name, increasing".
    /// </summary>
    private Boolean SortignComponentName, SortingComponentFileName, SortingBaseAddress, SortingMemoryClass, SortingExludeProperty, SortingIncrease, SortingDecrease; //trzyma ustawienie opcji w oknie sortowania
    private Thread m_processingThread, m_parserThread, m_messageServerThread;

    /// <summary>
    /// Opened by StartStopProcessing before each run. ProcessingThread writes the output, menu, .p
    /// and .ph writers on the worker thread. Only the UI-thread progress and completion handlers
    /// write the log writer.
    /// </summary>
    private StreamWriter m_outputFile, m_outputMenuFile, m_outputFileP, m_outputFilePh,  m_outputLogFile;

    /// <summary>
    /// Derived in StartStopProcessing from the project's output file. The completion handler uses
    /// them to delete partial output after a failure.
    /// </summary>
    private string m_outputFileName, m_outputMenuFileName, m_outputFileNameP, m_outputFileNamePh, m_outputLogFileName;
    private ArrayList m_processingThreadArgs;
    private ThreadStart myThreadDelegate = null;
    private Thread myThread = null;
    #endregion

    #region Delegates and Events

    /// <summary>
    /// The project exists before InitializeComponent, because the designer code fires change
    /// handlers that read it. The new project is left clean.
    /// </summary>
    public Form1()
    {
      // The directory of the running assembly. The help PDF and the default schema locations are
      // resolved relative to it.
      executable_path = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
      help_path = Path.Combine(executable_path, "converter_spiritxml.pdf");
      project = new ProjectDefinition(executable_path);
      // Reset here and again before each load. ValidationHandler, which is static, records errors
      // into it.
      validation_error = new parser.ValidationError();
      SortignComponentName = true;
      SortingIncrease = true;

      InitializeComponent();
      // Set after InitializeComponent, so that This refers to a form whose controls exist.
      This = this;

      // -1 means no grid row is selected after the rebuild.
      SynchronizeProjectToTable(-1);
      project.ProjectDirty = 0;
      UpdateApplicationTitle();
    }

    [STAThread]
    static void Main()
    {
      // Must run before any control is created, because controls created earlier keep the classic
      // style.
      Application.EnableVisualStyles();
      Application.Run(new Form1());
    }

    #region BackgroundWorker

    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Runs on a thread-pool thread. ProcessingThread therefore reports through the worker
      // instead of touching controls.
      ProcessingThread(sender as BackgroundWorker, e);
    }

    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // ProgressPercentage selects a channel rather than carrying a percentage: 0 is total
      // percent, 1 is component percent, 2 is a component name and 3 is an operation text.
      // UserState carries an int for channels 0 and 1 and a string for 2 and 3. ProcessingThread
      // sends channels 0 and 3 itself and also passes the worker to Parser.ProcessComponents.
      switch (e.ProgressPercentage)
      {
        case 0:   //0 - progress of whole processing
          // The watcher skips repeated values. Reports of 33, 33 and 66 update the bar twice. The
          // value must stay within the bar's 0 to 100 range, or ProgressBar throws.
          if ((int)e.UserState != totalProgressBarWatcher)
          {
            totalProgressBarWatcher = (int)e.UserState;
            totalProgressBar.Value = totalProgressBarWatcher;
            totalProgressPercentLabel.Text = Convert.ToString(totalProgressBarWatcher);
          }
          break;

        case 1:   //1 - progress of the component
          if ((int)e.UserState != componentProgressBarWatcher)
          {
            componentProgressBarWatcher = (int)e.UserState;
            componentProgressBar.Value = componentProgressBarWatcher;
            componentProgressPercentLabel.Text = Convert.ToString(componentProgressBarWatcher);
          }
          break;

        case 2:   //2 - name of component
          // The name also goes to the log, after a blank line, so the operation lines that follow
          // are grouped under it.
          componentNameLabel.Text = (string)e.UserState;

            This.m_outputLogFile.Write("\r\n\r\n");
            This.m_outputLogFile.Write((string)e.UserState);
            This.m_outputLogFile.Write("\r\n");

          break;

        case 3:   //3 - operation currently in progress
          currentOperationLabel.Text = (string)e.UserState;

            This.m_outputLogFile.Write((string)e.UserState);
            This.m_outputLogFile.Write("\r\n");

          break;
      }
    }

    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // e.Error holds what ProcessingThread threw: its own exception for a component that failed
      // to convert, or, for example, a FormatException from a non-numeric columns value. The
      // partial .per, .men and .p files are deleted. The log is closed but kept, so the reason
      // stays on disk.
      if (e.Error != null)
      {
        UpdateUIForProcessingError();

        MessageBox.Show(This, e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            This.m_outputLogFile.Write(e.Error.Message);
            This.m_outputLogFile.Write("\r\n");

            This.m_outputFile.Close();
            File.Delete(This.m_outputFileName);

            This.m_outputMenuFile.Close();
            File.Delete(This.m_outputMenuFileName);

            This.m_outputFileP.Close();
            File.Delete(This.m_outputFileNameP);

            This.m_outputLogFile.Close();

            // Disposed and cleared so that the next StartStopProcessing builds a new worker.
            if (backgroundWorker != null)
              backgroundWorker.Dispose();
            backgroundWorker = null;
      }
      else if (e.Cancelled)
      {
        // On cancellation ProcessingThread has already closed the three output writers, so only
        // the log is closed here. The output files written so far are left on disk.
        currentOperationLabel.Text = "Conversion cancelled.";
        m_outputLogFile.Write("\r\n\r\n");
        m_outputLogFile.Write("Conversion cancelled.");
        m_outputLogFile.Write("\r\n");
        m_outputLogFile.Close();
      }
      else
      {
        // The bars are forced to 100 even if the last report was lower. The watchers go back to 0,
        // and UpdateUIForProcessing resets them again before the next run.
        totalProgressBar.Value = 100;
        totalProgressPercentLabel.Text = "100";
        totalProgressBarWatcher = 0;
        componentProgressBar.Value = 100;
        componentProgressPercentLabel.Text = "100";
        componentProgressBarWatcher = 0;
        This.m_outputLogFile.Write("\r\n\r\n");
        This.m_outputLogFile.Write("Perfile generated successfully");
        This.m_outputLogFile.Write("\r\n");
        This.m_outputLogFile.Close();

        UpdateUIForProcessingSuccess();

        if (backgroundWorker != null)
          backgroundWorker.Dispose();
        backgroundWorker = null;
      }
    }
    #endregion

    private void SynchronizeSchemaLocationsToIDE()
    {
      // The two radio buttons are always set to opposite states from the 0 or 1 flag.
      AccessFromInternetRadioButton.Checked = project.accessSchemaFromInternet == 0 ? false : true;
      AccessFromLocalRadioButton.Checked = project.accessSchemaFromInternet == 0 ? true : false;

      SchemaLocalLocationsList.Items.Clear();
      // The list is rebuilt in schemaLocations order, so list index and project index stay equal.
      // The trailing space is added only to the displayed text.
      for (int c = 0; c < project.schemaLocations.Count; c++)
      {
        SchemaLocalLocationsList.Items.Add(project.schemaLocations[c] + " ");
      }
    }

    /// <summary>
    /// Also fires when the form sets Checked during synchronisation; only a real change marks the
    /// project dirty.
    /// </summary>
    private void AccessFromInternetRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      // This one handler covers both radios. Checking the local radio unchecks this one in the
      // same group box and raises this event too. Comparing first keeps synchronisation from
      // marking the project dirty.
      if (project.accessSchemaFromInternet != (AccessFromInternetRadioButton.Checked ? 1 : 0))
      {
        project.accessSchemaFromInternet = AccessFromInternetRadioButton.Checked ? 1 : 0;
        project.ProjectDirty = 1;
      }
      UpdateApplicationTitle();
    }

    private void SchemaLocationAddButton_Click(object sender, EventArgs e)
    {
      if (SchemaAddBrowseDialog.ShowDialog() == DialogResult.OK)
      {
        // The path is appended even if it is already listed. The list box is then rebuilt from the
        // project.
        project.schemaLocations.Add(SchemaAddBrowseDialog.FileName);
        project.ProjectDirty = 1;
        UpdateApplicationTitle();

        SynchronizeSchemaLocationsToIDE();
      }
    }

    private void SchemaLocationRemoveButton_Click(object sender, EventArgs e)
    {
      if (SchemaLocalLocationsList.SelectedIndex >= 0)
      {
        // The project entry is removed first, because removing the list item changes SelectedIndex
        // and the second removal would then use a different index.
        project.schemaLocations.RemoveAt(SchemaLocalLocationsList.SelectedIndex);

        SchemaLocalLocationsList.Items.RemoveAt(SchemaLocalLocationsList.SelectedIndex);
        project.ProjectDirty = 1;
        UpdateApplicationTitle();
      }

    }

    #endregion

    #region Methods

    /// <summary>
    /// Rebuilds the grid and the Project tab from project, and selects row current_index (-1 for
    /// none). Setting control values here raises their change handlers. Those handlers compare
    /// against the project, so values that already match leave it clean.
    /// </summary>
    private void SynchronizeProjectToTable(int current_index) //read from component to table
    {
      Form1.ProjectDefinition rb = project;
      int no_comp = rb.components.components_count;

      // Clears the grid: the loop runs while ElementDelete(0) on the name column returns nonzero,
      // and removes the same first row from the other four columns.
      while (gridControl1.ComponentName.ElementDelete(0) != 0)
      {
        gridControl1.ComponentFileName.ElementDelete(0);
        gridControl1.ComponentBaseAddress.ElementDelete(0);
        gridControl1.ComponentGroupPrefix.ElementDelete(0);
        gridControl1.ComponentExcluded.ElementDelete(0);
      }

      for (int c = 0; c < no_comp; c++)
      {
        // Each project component becomes one grid row with five columns, in list order.
        gridControl1.ComponentName.ElementAdd(rb.ComponentComponentName(c));
        // The grid shows only the file-name part; the project keeps the full path.
        gridControl1.ComponentFileName.ElementAdd(Path.GetFileName(rb.ComponentFileName(c)));
        gridControl1.ComponentBaseAddress.ElementAdd(rb.ComponentBaseAddress(c));
        gridControl1.ComponentGroupPrefix.ElementAdd(rb.ComponentGroupPrefix(c));
        gridControl1.ComponentExcluded.ElementAdd(rb.ComponentExcluded(c));
      }

      // The selection index and the not_valid flag are set before repaint is called.
      gridControl1.current_index = current_index;
      gridControl1.not_valid = 1;
      gridControl1.repaint();

      ProjectNameTextBox.Text = rb.projectName;
      OutputFileTextBox.Text = rb.outputFile;

      if (String.Compare(rb.validateXMLFiles, "Yes") == 0)
      {
        ValidateXMLFilesCheckBox.Checked = true;
      }
      else
      {
        ValidateXMLFilesCheckBox.Checked = false;
      }

      if (String.Compare(rb.generateHeader, "Yes") == 0)
      {
        GenerateHeaderCheckBox.Checked = true;
        // The summary box's Checked state is always restored, but it is enabled only while a
        // header is generated. This matches GenerateHeaderCheckBox_CheckedChanged.
        GenerateFilesSummaryCheckBox.Checked = (String.Compare(rb.generateFilesSummary, "Yes") == 0) ? true : false;
        GenerateFilesSummaryCheckBox.Enabled = true;
        EditHeaderButton.Enabled = true;
      }
      else
      {
        GenerateHeaderCheckBox.Checked = false;
        GenerateFilesSummaryCheckBox.Checked = (String.Compare(rb.generateFilesSummary, "Yes") == 0) ? true : false;
        GenerateFilesSummaryCheckBox.Enabled = false;
        EditHeaderButton.Enabled = false;
      }

      DisplayPropertiesCheckBox.Checked = (String.Compare(rb.propertiesWindow, "Yes") == 0) ? true : false;

      AppStatusBar1.Text = "Ready";

      AccessFromInternetRadioButton.Checked = project.accessSchemaFromInternet == 0 ? false : true;
      AccessFromLocalRadioButton.Checked = project.accessSchemaFromInternet == 0 ? true : false;


      // A setBaseAddressingInPhFile value of 0 selects the relative radio, and any other value
      // selects the base radio.
      GeneratePhCheckbox.Checked = project.allowGeneratingPhFiles == 0 ? false : true;
      GeneratePhRelativeRadio.Checked = project.setBaseAddressingInPhFile == 0 ? true : false;
      GeneratePhBaseRadio.Checked = project.setBaseAddressingInPhFile == 0 ? false : true;

      // The radios are only disabled here. GeneratePhCheckbox_CheckedChanged enables them when the
      // box becomes checked.
      if (project.allowGeneratingPhFiles == 0)
      {
        GeneratePhBaseRadio.Enabled = false;
        GeneratePhRelativeRadio.Enabled = false;
      }

      // Clears the context help that the Enter handlers write.
      ProjectTabHelpBox.Text = "";

      SchemaLocalLocationsList.Items.Clear();
      for (int c = 0; c < project.schemaLocations.Count; c++)
      {
        SchemaLocalLocationsList.Items.Add(project.schemaLocations[c] + " ");
      }

    }

    /// <summary>
    /// Writes every project setting and each component's 24 strings, in order. On success the
    /// project takes the file name and is clean.
    /// </summary>
    private void SaveProjectToFile(ProjectDefinition project, String fileName)
    {
      // Writes the elements in the fixed order that the xs:sequence in the static constructor's
      // schema requires. A change to this order, to the schema, or to LoadProjectFromFile must be
      // made in all three. The project parameter hides the form's field of the same name.
      XmlWriterSettings settings = new XmlWriterSettings();
      settings.Indent = true;
      // Entitize keeps the header's CR LF line ends through a save and load.
      settings.NewLineHandling = NewLineHandling.Entitize;
      try
      {
        // The using block disposes the writer, which flushes the file. A failure such as a denied
        // path is caught below, and the project's file name and dirty flag are left unchanged.
        using (XmlWriter xw = XmlWriter.Create(fileName, settings))
        {
          xw.WriteStartElement("project");
          xw.WriteElementString("projectName", project.projectName);
          xw.WriteElementString("outputFile", project.outputFile);
          xw.WriteElementString("validateXMLFiles", project.validateXMLFiles);
          xw.WriteElementString("generateHeader", project.generateHeader);
          xw.WriteElementString("generateFilesSummary", project.generateFilesSummary);
          xw.WriteElementString("header", project.header);
          xw.WriteElementString("propertiesWindow", project.propertiesWindow);
          // The int settings are written as "0" or "1", which the schema's flag type accepts.
          xw.WriteElementString("accessSchemaFromInternet", Convert.ToString(project.accessSchemaFromInternet));
          xw.WriteStartElement("schemaLocations");
          foreach (String location in project.schemaLocations)
            xw.WriteElementString("location", location);
          xw.WriteEndElement();
          xw.WriteElementString("allowGeneratingPhFiles", Convert.ToString(project.allowGeneratingPhFiles));
          xw.WriteElementString("setBaseAddressingInPhFile", Convert.ToString(project.setBaseAddressingInPhFile));
          xw.WriteStartElement("components");
          // Components are written in list order, so a reload restores the same order. The values
          // array is built in ComponentFieldNames order.
          for (int c = 0; c < project.components.components_count; c++)
          {
            String[] values = { project.ComponentFileName(c), project.ComponentComponentName(c), project.ComponentBaseAddress(c), project.ComponentGroupPrefix(c), project.ComponentExcluded(c), project.ComponentTreeOpen(c), project.ComponentColumns(c), project.ComponentDecreaseColumns(c), project.ComponentLineLenght(c), project.ComponentBitfield1(c), project.ComponentBitfield2(c), project.ComponentBitfield3(c), project.ComponentBitfield4(c), project.ComponentBitfield5(c), project.ComponentArrayLimit(c), project.ComponentArrayLimitEnable(c), project.ComponentAllowByte(c), project.ComponentInsteadByte(c), project.ComponentAllowWord(c), project.ComponentInsteadWord(c), project.ComponentAllowTbyte(c), project.ComponentInsteadTbyte(c), project.ComponentAllowLong(c), project.ComponentInsteadLong(c) };
            xw.WriteStartElement("component");
            for (int v = 0; v < values.Length; v++)
              xw.WriteElementString(ComponentFieldNames[v], values[v]);
            xw.WriteEndElement();
          }
          xw.WriteEndElement();
          xw.WriteEndElement();
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, "Error while saving project file.\n" + ex.Message, "Save Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // Reached only after the write succeeded. Later saves go to this file without asking.
      project.projectFileName = fileName;
      project.ProjectDirty = 0;
      UpdateApplicationTitle();
    }

    /// <summary>
    /// Element names of a component's 24 strings in the project file, in ComponentAdd order.
    /// </summary>
    private static readonly String[] ComponentFieldNames = { "fileName", "componentName", "baseAddress", "groupPrefix", "excluded", "treeOpen", "columns", "decreaseColumns", "lineLenght", "bitfield1", "bitfield2", "bitfield3", "bitfield4", "bitfield5", "arrayLimit", "arrayLimitEnable", "allowByte", "insteadByte", "allowWord", "insteadWord", "allowTbyte", "insteadTbyte", "allowLong", "insteadLong" };

    /// <summary>
    /// Reads a project file validated against ProjectFileDefinitionXSD. A file that cannot be read
    /// or is not valid leaves the current project as it is.
    /// </summary>
    private void LoadProjectFromFile(ref ProjectDefinition project, String fileName)
    {
      // The validating reader checks the file against the inline schema while XmlDocument loads
      // it. Schema violations go to ValidationHandler instead of throwing, so both the catch and
      // the error flag must be checked.
      XmlValidatingReader xvr = new XmlValidatingReader(new XmlTextReader(fileName));
      XmlDocument doc = new XmlDocument();

      // The static error record is replaced before reading, so a failure from an earlier load
      // cannot reject this one.
      validation_error = new parser.ValidationError();
      xvr.ValidationType = ValidationType.Schema;
      xvr.Schemas.Add(XmlSchema.Read(new StringReader(ProjectFileDefinitionXSD), null));
      xvr.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);

      try
      {
        // Throws on a missing file or malformed XML. Those cases end here with a message.
        doc.Load(xvr);
      }
      catch (Exception ex)
      {
        LoadProjectError(xvr, ex.Message);
        return;
      }
      // Schema violations arrive here through the flag. Only the last message recorded is shown.
      if (validation_error.error != 0)
      {
        LoadProjectError(xvr, validation_error.message);
        return;
      }
      xvr.Close();

      XmlElement root = doc.DocumentElement;
      // Built with a null path, so its schema list holds only the locations read from the file and
      // no default entries.
      ProjectDefinition loaded = new ProjectDefinition(null);
      loaded.projectName = root["projectName"].InnerText;
      loaded.outputFile = root["outputFile"].InnerText;
      loaded.validateXMLFiles = root["validateXMLFiles"].InnerText;
      loaded.generateHeader = root["generateHeader"].InnerText;
      loaded.generateFilesSummary = root["generateFilesSummary"].InnerText;
      loaded.header = root["header"].InnerText;
      loaded.propertiesWindow = root["propertiesWindow"].InnerText;
      // The schema has already limited these elements to 0 or 1, so the conversions get plain
      // integers.
      loaded.accessSchemaFromInternet = Convert.ToInt32(root["accessSchemaFromInternet"].InnerText);
      foreach (XmlNode location in root["schemaLocations"].ChildNodes)
        loaded.schemaLocations.Add(location.InnerText);
      loaded.allowGeneratingPhFiles = Convert.ToInt32(root["allowGeneratingPhFiles"].InnerText);
      loaded.setBaseAddressingInPhFile = Convert.ToInt32(root["setBaseAddressingInPhFile"].InnerText);
      // Each component's 24 children are read by name in ComponentFieldNames order, which matches
      // ComponentAdd's parameters. The schema requires all 24 to be present.
      foreach (XmlNode component in root["components"].ChildNodes)
      {
        String[] v = new String[ComponentFieldNames.Length];
        for (int c = 0; c < v.Length; c++)
          v[c] = component[ComponentFieldNames[c]].InnerText;
        loaded.ComponentAdd(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13], v[14], v[15], v[16], v[17], v[18], v[19], v[20], v[21], v[22], v[23]);
      }
      loaded.projectFileName = fileName;
      loaded.ProjectDirty = 0;

      // Copies into the existing project object in place, so the ref argument is never reassigned.
      // The temporary copy is then disposed.
      ProjectDefinition.op_Assign(project, loaded);
      loaded.Dispose();
    }

    private void LoadProjectError(XmlValidatingReader xvr, String reason)
    {
      // Closes the reader on both failure paths. The success path closes it before reading values.
      MessageBox.Show(this, "Error while loading project file.\n" + reason, "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
      xvr.Close();
    }

    /// <summary>
    /// Static because the handler is static. One record serves all loads, and each load replaces it
    /// first.
    /// </summary>
    private static parser.ValidationError validation_error;

    static void ValidationHandler(object pSender, ValidationEventArgs pe)
    {
      // Several violations in one file overwrite each other, so the message ends as the last one.
      validation_error.error = 1;
      validation_error.message = pe.Message;
    }

    //------------------------------------------------window management------------------------------------------
    #region Window Management

    public void UpdateApplicationTitle()
    {
      Form1.ProjectDefinition rb = project;

      // The "* " prefix marks unsaved changes. Handlers call this after each change to the
      // project.
      if (rb.ProjectDirty != 0)
      {
        Text = "* " + rb.projectName + " - SpiritXML - PER Converter 1.1 - Belverix GmbH";
      }
      else
      {
        Text = rb.projectName + " - SpiritXML - PER Converter 1.1 - Belverix GmbH";
      }

    }
    #endregion
    #endregion
    // NOTE: Required by the Windows Forms Designer
    private System.Windows.Forms.OpenFileDialog OpenProjectDialog;
    private System.Windows.Forms.ToolBar ToolBar;
    // NOTE: Required by the Windows Forms Designer
    private System.Windows.Forms.MainMenu mainMenu;
    private System.Windows.Forms.ToolBarButton NewProjectToolbarButton;
    private System.Windows.Forms.ImageList ToolBarImageList;
    private System.Windows.Forms.ToolBarButton OpenProjectToolbarButton;
    private System.Windows.Forms.ToolBarButton SaveProjectToolbarButton;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem mainMenuOpenProject;
    private System.Windows.Forms.MenuItem mainMenuNewProject;
    private System.Windows.Forms.MenuItem mainMenuSaveProject;
    private System.Windows.Forms.MenuItem mainMenuSaveProjectAs;
    private System.Windows.Forms.ToolBarButton Separator1ToolbarButton;
    private System.Windows.Forms.ToolBarButton AddComponentToProjectToolbarButton;
    private System.Windows.Forms.SaveFileDialog SaveProjectDialog;
    private System.Windows.Forms.OpenFileDialog AddComponentDialog;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.Button AddComponentButton;
    private System.Windows.Forms.Button DeleteComponentButton;
    private System.Windows.Forms.Button ComponentMoveUpButton;
    private System.Windows.Forms.Button ComponentMoveDownButton;
    private System.Windows.Forms.Button ComponentsSortButton;
    private System.Windows.Forms.Button ComponentPropertiesButton;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.StatusBar AppStatusBar;
    private System.Windows.Forms.StatusBarPanel AppStatusBar1;
    private System.Windows.Forms.ToolBarButton StartStopProcessingToolbarButton;
    private System.Windows.Forms.ToolBarButton Separator2ToolbarButton;
    private System.Windows.Forms.Button AllComponentsPropertiesButton;
    private System.Windows.Forms.ContextMenu ComponentsTableContextMenu;
    private System.Windows.Forms.MenuItem menuItem3;
    private System.Windows.Forms.MenuItem ComponentsTableContextMenuExclude;
    private System.Windows.Forms.MenuItem ComponentsTableContextMenuProperties;
    private System.Windows.Forms.MenuItem ComponentsTableContextMenuMoveUp;
    private System.Windows.Forms.MenuItem ComponentsTableContextMenuMoveDown;
    private System.Windows.Forms.MenuItem ComponentsTableContextMenuDelete;
    private System.Windows.Forms.MenuItem menuItem8;
    private System.Windows.Forms.ProgressBar totalProgressBar;
    private System.Windows.Forms.ProgressBar componentProgressBar;
    private System.Windows.Forms.Label totalProgressPercentLabel;
    private System.Windows.Forms.Label componentProgressPercentLabel;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label currentOperationLabel;
    private System.Windows.Forms.Label componentNameLabel;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.ToolBarButton Separator3ToolbarButton;
    private System.Windows.Forms.ToolBarButton toolBarButton1;
    private System.Windows.Forms.ToolBarButton toolBarButton2;
    private System.Windows.Forms.ToolBarButton HelpToolbarButton;
    private System.Windows.Forms.MenuItem menuItem2;
    private System.Windows.Forms.MenuItem menuItem6;
    private System.Windows.Forms.MenuItem menuItem10;
    private System.Windows.Forms.MenuItem menuItem13;
    private System.Windows.Forms.MenuItem menuItem15;
    private System.Windows.Forms.MenuItem MainMenuAddComponent;
    private System.Windows.Forms.MenuItem MainMenuDeleteComponent;
    private System.Windows.Forms.MenuItem MainMenuComponentProperties;
    private System.Windows.Forms.MenuItem MainMenuAllComponentsProperties;
    private System.Windows.Forms.MenuItem MainMenuMoveComponentUp;
    private System.Windows.Forms.MenuItem MainMenuMoveComponentDown;
    private System.Windows.Forms.MenuItem MainMenuSortComponents;
    private System.Windows.Forms.MenuItem menuItem4;
    private System.Windows.Forms.MenuItem MainMenuStartStopProcessing;
    private System.Windows.Forms.ImageList TabControlImageList;
    private System.Windows.Forms.TextBox ProjectNameTextBox;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button OutputFileBrowseButton;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox OutputFileTextBox;
    private System.Windows.Forms.SaveFileDialog OutputFileDialog;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox GenerateHeaderCheckBox;
    private System.Windows.Forms.Button EditHeaderButton;
    private System.Windows.Forms.CheckBox GenerateFilesSummaryCheckBox;
    private gridControl gridControl1;
    private String help_path;
    private System.Windows.Forms.CheckBox DisplayPropertiesCheckBox;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton AccessFromInternetRadioButton;
    private System.Windows.Forms.RadioButton AccessFromLocalRadioButton;
    private System.Windows.Forms.ListBox SchemaLocalLocationsList;
    private System.Windows.Forms.Button SchemaLocationAddButton;
    private System.Windows.Forms.Button SchemaLocationRemoveButton;
    private System.Windows.Forms.ImageList SchemaLocationImageList;
    private ToolTip[] tooltips;
    private OpenFileDialog SchemaAddBrowseDialog;
    private RichTextBox ProjectTabHelpBox;
    private String executable_path;
    private BackgroundWorker backgroundWorker;
    private ProjectDefinition project;
    private int totalProgressBarWatcher, componentProgressBarWatcher;
    /// <summary>
    /// Set once by the static constructor before any form exists. LoadProjectFromFile parses it on
    /// each load.
    /// </summary>
    private static String ProjectFileDefinitionXSD;

    private void ReleaseComponents()
    {
      // Disposes the designer container: the image lists, the main menu and the timer created with
      // it.
      if (components != null)
      {
        components.Dispose();
        components = null;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(Boolean isDisposing)
    {
      if (isDisposing)
      {
        // try/finally makes base.Dispose(true) run even if releasing the container throws.
        try
        {
          ReleaseComponents();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

    // start new project
    private void mainMenuNewProject_Click(object sender, EventArgs e)
    {
      NewProject();
    }

    // open an existing project
    private void mainMenuOpenProject_Click(object sender, EventArgs e)
    {
      OpenProject();
    }

    // save project
    private void mainMenuSaveProject_Click(object sender, EventArgs e)
    {
      SaveProject();
    }

    private void mainMenuSaveProjectAs_Click(object sender, EventArgs e)
    {
      SaveProjectAs();
    }

    private void ToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
    {
      // Dispatch uses the button's position in ToolBar.Buttons, which follows the designer's
      // AddRange order. Inserting or moving a button shifts every case number after it. The
      // separator positions do nothing.
      switch (ToolBar.Buttons.IndexOf(e.Button))
      {
        case 0: //sender==NewProjectToolbarButton:
          NewProject();
          break;
        case 1: //sender==OpenProjectToolbarButton:
          OpenProject();
          break;
        case 2: //sender==SaveProjectToolbarButton:
          SaveProject();
          break;
        case 3: //sender==Separator1ToolbarButton:
          break;
        case 4: //sender==AddComponentToProjectToolbarButton:
          AddComponentToProject();
          break;
        case 5: //sender==Separator2ToolbarButton:
          break;
        case 6: //sender==StartStopProcessingToolbarButton:
          StartStopProcessing();
          break;
        case 7: //sender==Separator3ToolbarButton:
          break;
        case 8: //toolBarButton1
          break;
        case 9: //toolBarButton2
          break;
        case 10: //sender==HelpToolbarButton:
          ShowHelpWindow();
          break;
      }
    }

    private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }

    private void AddComponentButton_Click(object sender, EventArgs e)
    {
      AddComponentToProject();
    }

    private void DeleteComponentButton_Click(object sender, EventArgs e)
    {
      DeleteComponentFromProject();
    }

    private void ComponentMoveUpButton_Click(object sender, EventArgs e)
    {
      MoveComponentUp();
    }

    private void ComponentMoveDownButton_Click(object sender, EventArgs e)
    {
      MoveComponentDown();
    }

    private void ComponentsSortButton_Click(object sender, EventArgs e)
    {

      ComponentsSort();
    }

    private void ComponentPropertiesButton_Click(object sender, EventArgs e)
    {
      this.ComponentProperties();
    }

    private void AllComponentsPropertiesButton_Click(object sender, EventArgs e)
    {
      this.AllComponentsProperties();
    }

    private void ComponentsTableContextMenuMoveUp_Click(object sender, EventArgs e)
    {
      MoveComponentUp();
    }

    private void ComponentsTableContextMenuMoveDown_Click(object sender, EventArgs e)
    {
      MoveComponentDown();
    }

    private void ComponentsTableContextMenuExclude_Click(object sender, EventArgs e)
    {
      // current_index is -1 when no row is selected, and the command then does nothing.
      int idx = gridControl1.current_index;

      if (idx >= 0)
      {
        // Toggles between the two texts. Any stored value other than "Yes" becomes "Yes".
        if (String.Compare(project.ComponentExcluded(idx), "Yes") == 0)
        {
          ComponentsTableContextMenuExclude.Checked = false;
          project.ComponentExcluded(gridControl1.current_index, "No");
        }
        else
        {
          ComponentsTableContextMenuExclude.Checked = true;
          project.ComponentExcluded(gridControl1.current_index, "Yes");
        }
        // The rebuild keeps the same row selected.
        SynchronizeProjectToTable(gridControl1.current_index);

        project.ProjectDirty = 1;
        UpdateApplicationTitle();
      }
    }

    private void ComponentsTableContextMenuDelete_Click(object sender, EventArgs e)
    {
      DeleteComponentFromProject();
    }

    private void ComponentsTableContextMenuProperties_Click(object sender, EventArgs e)
    {
      this.ComponentProperties();
    }

    private void MainMenuAddComponent_Click(object sender, EventArgs e)
    {
      AddComponentToProject();
    }

    private void MainMenuDeleteComponent_Click(object sender, EventArgs e)
    {
      DeleteComponentFromProject();
    }

    private void MainMenuComponentProperties_Click(object sender, EventArgs e)
    {
      this.ComponentProperties();
    }

    private void MainMenuAllComponentsProperties_Click(object sender, EventArgs e)
    {
      this.AllComponentsProperties();
    }

    private void MainMenuMoveComponentUp_Click(object sender, EventArgs e)
    {
      MoveComponentUp();
    }

    private void MainMenuMoveComponentDown_Click(object sender, EventArgs e)
    {
      MoveComponentDown();
    }

    private void MainMenuSortComponents_Click(object sender, EventArgs e)
    {
      ComponentsSort();
    }

    private void MainMenuAbout_Click(object sender, EventArgs e)
    {
      ShowAboutDialog();
    }

    private void MainMenuStartStopProcessing_Click(object sender, EventArgs e)
    {
      StartStopProcessing();

    }

    private void OutputFileBrowseButton_Click(object sender, EventArgs e)
    {
      // OutputFileTextBox is read-only, so this dialog is the only way to set it. Setting Text
      // raises OutputFileTextBox_TextChanged, which stores the path in the project.
      if (OutputFileDialog.ShowDialog() == DialogResult.OK)
      {
        OutputFileTextBox.Text = OutputFileDialog.FileName;
      }
    }

    private void ProjectNameTextBox_TextChanged(object sender, EventArgs e)
    {

      // Comparing first means that a rebuild which writes the stored name back does not mark the
      // project dirty.
      if (String.Compare(project.projectName, ProjectNameTextBox.Text) != 0)
      {
        project.projectName = ProjectNameTextBox.Text;
        project.ProjectDirty = 1;
        UpdateApplicationTitle();
      }
    }

    private void OutputFileTextBox_TextChanged(object sender, EventArgs e)
    {
      // Same compare-then-store pattern as the project name, fed by OutputFileBrowseButton_Click
      // and by synchronisation.
      if (String.Compare(project.outputFile, OutputFileTextBox.Text) != 0)
      {
        project.outputFile = OutputFileTextBox.Text;
        project.ProjectDirty = 1;
        UpdateApplicationTitle();
      }
    }

    private void ComponentsTableContextMenu_Popup(object sender, EventArgs e)
    {
      // Updates the Exclude check mark from the selected row just before the menu appears. With no
      // selection it is cleared.
      int idx = gridControl1.current_index;

      if (idx >= 0)
      {
        if (String.Compare(project.ComponentExcluded(idx), "Yes") == 0)
        {
          ComponentsTableContextMenuExclude.Checked = true;
        }
        else
        {
          ComponentsTableContextMenuExclude.Checked = false;
        }
      }
      else
      {
        ComponentsTableContextMenuExclude.Checked = false;
      }
    }

    private void ValidateXMLFilesCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // The project is marked dirty only when the box differs from the stored value. The value
      // itself is written in every case.
      if (ValidateXMLFilesCheckBox.Checked != (String.Compare(project.validateXMLFiles, "Yes") == 0))
      {
        project.ProjectDirty = 1;
      }

      if (ValidateXMLFilesCheckBox.Checked)
      {
        project.validateXMLFiles = "Yes";
      }
      else
      {
        project.validateXMLFiles = "No";
      }

      UpdateApplicationTitle();
    }

    private void GenerateHeaderCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (GenerateHeaderCheckBox.Checked != (String.Compare(project.generateHeader, "Yes") == 0))
      {
        project.ProjectDirty = 1;
      }

      // Generating a header controls whether the summary option and the header editor are usable.
      if (GenerateHeaderCheckBox.Checked)
      {
        GenerateFilesSummaryCheckBox.Enabled = true;
        EditHeaderButton.Enabled = true;
        project.generateHeader = "Yes";
      }
      else
      {
        GenerateFilesSummaryCheckBox.Enabled = false;
        EditHeaderButton.Enabled = false;
        project.generateHeader = "No";
      }

      UpdateApplicationTitle();
    }

    private void GenerateFilesSummaryCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (GenerateFilesSummaryCheckBox.Checked != (String.Compare(project.generateFilesSummary, "Yes") == 0))
      {
        project.ProjectDirty = 1;
      }

      if (GenerateFilesSummaryCheckBox.Checked)
      {
        project.generateFilesSummary = "Yes";
      }
      else
      {
        project.generateFilesSummary = "No";
      }

      UpdateApplicationTitle();
    }

    private void EditHeaderButton_Click(object sender, EventArgs e)
    {
      // Opens the editor with the current header. Only OK with changed text marks the project
      // dirty.
      EditHeaderWindow editHeaderWindow = new EditHeaderWindow();

      editHeaderWindow.HeaderContentEditBox.Text = project.header;

      if (editHeaderWindow.ShowDialog() == DialogResult.OK)
      {
        if (String.Compare(editHeaderWindow.HeaderContentEditBox.Text,project.header) != 0)
        {
          project.ProjectDirty = 1;
          project.header = editHeaderWindow.HeaderContentEditBox.Text;
          UpdateApplicationTitle();
        }
      }
    }

    private void OpenProject()
    {
      // For a dirty project: Yes saves (to the known file, or through a dialog for a first save),
      // No discards the changes, and Cancel stops without opening anything.
      if (project.ProjectDirty != 0)
      {
        string temp = "Save changes to project: " + project.projectName + " ?";
        DialogResult result = MessageBox.Show(this, temp, "Open Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

        if (result == DialogResult.Yes)
        {
          if (string.IsNullOrEmpty(project.projectFileName)) // new project - first save
          {
            SaveProjectDialog.Title = "Save project";
            if (SaveProjectDialog.ShowDialog() == DialogResult.OK)
            {
              SaveProjectToFile(project, SaveProjectDialog.FileName);
            }
          }
          else
          {
            SaveProjectToFile(project, project.projectFileName);
          }
        }
        else if (result == DialogResult.No)
        {
        }
        else
        {
          return;
        }
      }

      // A failed load leaves the project as it was. The title and controls are rebuilt even when
      // the open dialog is cancelled.
      if (OpenProjectDialog.ShowDialog(this) == DialogResult.OK)
      {
        LoadProjectFromFile(ref project, OpenProjectDialog.FileName);
      }

      UpdateApplicationTitle();
      SynchronizeProjectToTable(-1);
    }

    private void SaveProject()
    {
      // A project that was never saved has no file name, so the user is asked for one.
      if (string.IsNullOrEmpty(project.projectFileName)) // new project - first save
      {
        SaveProjectDialog.Title = "Save project";

        if (SaveProjectDialog.ShowDialog() == DialogResult.OK)
        {
          SaveProjectToFile(project, SaveProjectDialog.FileName);
        }
      }
      else if (String.Compare(project.projectFileName, "") == 0) // new project - first save
      {
        SaveProjectDialog.Title = "Save project";

        if (SaveProjectDialog.ShowDialog() == DialogResult.OK)
        {
          SaveProjectToFile(project, SaveProjectDialog.FileName);
        }
      }
      else
      {
        SaveProjectToFile(project, project.projectFileName);
      }
    }

    private void NewProject()
    {
      // The same save prompt as in OpenProject. Cancel keeps the current project.
      if (project.ProjectDirty != 0)
      {
        string temp = "Save changes to project: " + project.projectName + " ?";
        DialogResult result = MessageBox.Show(this, temp, "New Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

        if (result == DialogResult.Yes)
        {
          if (string.IsNullOrEmpty(project.projectFileName)) // new project - first save
          {
            SaveProjectDialog.Title = "Save project";

            if (SaveProjectDialog.ShowDialog() == DialogResult.OK)
            {
              SaveProjectToFile(project, SaveProjectDialog.FileName);
            }
          }
          else
          {
            SaveProjectToFile(project, project.projectFileName);
          }
        }
        else if (result == DialogResult.No)
        {
        }
        else
        {
          return;
        }
      }

      // The old project's component list is emptied before it is replaced.
      if (project != null)
        project.Dispose();


      // The new project gets the default schema locations from the executable directory.
      project = new ProjectDefinition(executable_path);
      UpdateApplicationTitle();
      SynchronizeProjectToTable(-1);

      // Cleared after the rebuild, so control handlers raised by it leave no dirty flag behind.
      project.ProjectDirty = 0;
    }

    private void SaveProjectAs()
    {
      SaveProjectDialog.Title = "Save project as";

      // Always asks for a name. On success SaveProjectToFile makes it the project's file from then
      // on.
      if (SaveProjectDialog.ShowDialog() == DialogResult.OK)
      {
        SaveProjectToFile(project, SaveProjectDialog.FileName);
      }
    }

    private void AddComponentToProject()
    {
      if (AddComponentDialog.ShowDialog() == DialogResult.OK)
      {
        String valb = "Yes";
        String valoo = "No";
        String valnz = "Decimal";
        int no_comp, c;
        string temp;

        // The check compares exact full paths. The user is asked once for each existing entry with
        // the same path, and any No cancels the whole add.
        for (c = 0, no_comp = project.components.components_count; c < no_comp; c++) //look if this component already exist in project
        {
          if (String.Compare(AddComponentDialog.FileName, project.ComponentFileName(c)) == 0)
          {
            temp = "File \"" + AddComponentDialog.FileName;
            temp += "\" already exists in project-> Add this file again?";

            if (MessageBox.Show(this, temp, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
              return;
            }
          }
        }

        // Defaults in ComponentAdd order: base address "0x00000000", group prefix "d", not
        // excluded, tree closed, 4 columns, decrease off with length 80, five Decimal bitfields,
        // array limit 256 enabled, and all four accesses allowed, each falling back to the next
        // wider one (Word, Tbyte, Long, Quad).
        project.ComponentAdd(//defaul parameters
      AddComponentDialog.FileName,
      Path.GetFileNameWithoutExtension(AddComponentDialog.FileName),      //component name
      "0x00000000", "d",
      valoo,
      valoo,
      "4",
      valoo,
      "80",
      valnz, valnz, valnz, valnz, valnz,
      "256",
      valb,
      valb,
      "Word",
      valb,
      "Tbyte",
      valb,
      "Long",
      valb,
      "Quad");

        if (DisplayPropertiesCheckBox.Checked)
        {
          // The new component is always last, because ComponentAdd appends.
          int idx = project.components.components_count - 1;

          if (ComponentPropertiesDialog(idx) != 0)
          {
            SynchronizeProjectToTable(gridControl1.current_index);

            project.ProjectDirty = 1;
            UpdateApplicationTitle();
           this.tabControl1.SelectedIndex = 1;
          }
          else
          {
            // Cancelling the dialog removes the component just added. The grid was not rebuilt
            // yet, so it never showed the component.
            project.ComponentDelete(idx);
          }
        }
        else
        {
          SynchronizeProjectToTable(gridControl1.current_index);
          project.ProjectDirty = 1;
          UpdateApplicationTitle();
          // Switches to the Components tab so the new row is visible.
          this.tabControl1.SelectedIndex = 1;
        }
      }
    }

    private void DeleteComponentFromProject()
    {
      int idx = gridControl1.current_index;
      Form1.ProjectDefinition rb = project;
      string temp;

      // Needs a non-empty list and a selected row; otherwise nothing happens.
      if ((rb.components.components_count != 0) && (idx != -1))
      {
        temp = "Delete component: \"" + rb.ComponentComponentName(idx) + "\"?";

        if (MessageBox.Show(this, temp, "Delete Component", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          project.ComponentDelete(idx);
          // The selection is cleared, since the deleted row's index may no longer exist.
          SynchronizeProjectToTable(-1);
          project.ProjectDirty = 1;
          UpdateApplicationTitle();
        }
      }
    }

    private void MoveComponentUp()
    {
      int idx = gridControl1.current_index;
      Form1.ProjectDefinition rb = project;
      int idx2;

      if ((rb.components.components_count != 0) && (idx != -1))
      {
        // The row above is idx - 1, and the guard stops at the top. The rebuild selects idx2 so
        // the selection follows the moved component.
        idx2 = idx - 1;

        if (idx2 >= 0)
        {
          rb.ComponentSwap(idx, idx2);
          SynchronizeProjectToTable(idx2);
          project.ProjectDirty = 1;
          UpdateApplicationTitle();
        }
      }
    }

    private void MoveComponentDown()
    {
      int idx = gridControl1.current_index;
      int no_comp;
      Form1.ProjectDefinition rb = project;
      int idx2;

      no_comp = rb.components.components_count;

      if ((no_comp != 0) && (idx != -1))
      {
        idx2 = idx + 1;

        // idx2 equal to the count would be past the last row, so moving down stops at the bottom.
        if (idx2 != no_comp)
        {
          rb.ComponentSwap(idx, idx2);
          SynchronizeProjectToTable(idx2);

          project.ProjectDirty = 1;
          UpdateApplicationTitle();
        }
      }
    }

    private int ComponentPropertiesDialog(int idx)
    {
      // Fills the dialog from component idx, shows it, and on OK writes back each field that
      // differs. Each changed field marks the project dirty. Returns 1 for OK and 0 for cancel,
      // which AddComponentToProject uses to keep or remove a new component.
      ComponentProperties Dialog = new ComponentProperties();

      if (String.Compare(project.ComponentExcluded(idx), "Yes") == 0)
      {
        Dialog.ExcludeCheckBox.Checked = true;
      }
      else
      {
        Dialog. ExcludeCheckBox.Checked = false;
      }

      Dialog. ComponentName.Text = project.ComponentComponentName(idx);
      Dialog. ComponentFileName.Text = project.ComponentFileName(idx);
      Dialog. BaseAddress.Text = project.ComponentBaseAddress(idx);
      Dialog. GroupPrefix.Text = project.ComponentGroupPrefix(idx);
      if (String.Compare(project.ComponentTreeOpen(idx), "Yes") == 0)
      {
        Dialog. OpenTreeCheckBox.Checked = true;
      }
      else
      {
        Dialog. OpenTreeCheckBox.Checked = false;
      }

      Dialog. NumberOfColumns.Text = project.ComponentColumns(idx);

      if (String.Compare(project.ComponentDecreaseColumns(idx), "Yes") == 0)
      {
        Dialog. DecreaseColumnsCheckBox.Checked = true;
        // The characters-per-line box is editable only while decreasing columns is on.
        Dialog. CharactersInLine.Enabled = true;
      }
      else
      {
        Dialog. DecreaseColumnsCheckBox.Checked = false;
        Dialog. CharactersInLine.Enabled = false;
      }

      Dialog. CharactersInLine.Text = project.ComponentLineLenght(idx);
      // Stored "Hexadecimal" and "Binary" pick their radios. Any other text, including "Decimal",
      // selects the decimal radio.
      if (String.Compare(project.ComponentBitfield1(idx), "Hexadecimal") == 0)
      {
        Dialog.bitfield1hex.Checked = true;
      }
      else if (String.Compare(project.ComponentBitfield1(idx), "Binary") == 0)
      {
        Dialog.bitfield1bin.Checked = true;
      }
      else
      {
        Dialog.bitfield1dec.Checked = true;
      }

      if (String.Compare(project.ComponentBitfield2(idx), "Hexadecimal") == 0)
      {
        Dialog.bitfield2hex.Checked = true;
      }
      else if (String.Compare(project.ComponentBitfield2(idx), "Binary") == 0)
      {
        Dialog.bitfield2bin.Checked = true;
      }
      else
      {
        Dialog.bitfield2dec.Checked = true;
      }

      if (String.Compare(project.ComponentBitfield3(idx), "Hexadecimal") == 0)
      {
        Dialog.bitfield3hex.Checked = true;
      }
      else if (String.Compare(project.ComponentBitfield3(idx), "Binary") == 0)
      {
        Dialog.bitfield3bin.Checked = true;
      }
      else
      {
        Dialog.bitfield3dec.Checked = true;
      }

      if (String.Compare(project.ComponentBitfield4(idx), "Hexadecimal") == 0)
      {
        Dialog.bitfield4hex.Checked = true;
      }
      else if (String.Compare(project.ComponentBitfield4(idx), "Binary") == 0)
      {
        Dialog.bitfield4bin.Checked = true;
      }
      else
      {
        Dialog.bitfield4dec.Checked = true;
      }

      if (String.Compare(project.ComponentBitfield5(idx), "Hexadecimal") == 0)
      {
        Dialog.bitfield5hex.Checked = true;
      }
      else if (String.Compare(project.ComponentBitfield5(idx), "Binary") == 0)
      {
        Dialog.bitfield5bin.Checked = true;
      }
      else
      {
        Dialog.bitfield5dec.Checked = true;
      }

      if (String.Compare(project.ComponentArrayLimitEnable(idx), "Yes") == 0)
      {
        Dialog.arrayLimitEnable.Checked = true;
        // Same pattern as the line length: the limit box is editable only while the limit is
        // enabled.
        Dialog.arrayLimit.Enabled = true;
      }
      else
      {
        Dialog.arrayLimitEnable.Checked = false;
        Dialog.arrayLimit.Enabled = false;
      }
      Dialog.arrayLimit.Text = project.ComponentArrayLimit(idx);


      Dialog.AllowByte.Checked = (String.Compare(project.ComponentAllowByte(idx), "Yes") == 0) ? true : false;
      // An allowed access needs no replacement, so its combo is disabled.
      Dialog.InsteadByte.Enabled = (String.Compare(project.ComponentAllowByte(idx), "Yes") == 0) ? false : true;
      // The last argument is the combo's offset, so each combo's index 0 stands for a different
      // name. See ConvertInsteadToIndex.
      Dialog.InsteadByte.SelectedIndex = ConvertInsteadToIndex(project.ComponentInsteadByte(idx), 0);
      Dialog.AllowWord.Checked = (String.Compare(project.ComponentAllowWord(idx), "Yes") == 0) ? true : false;
      Dialog.InsteadWord.Enabled = (String.Compare(project.ComponentAllowWord(idx), "Yes") == 0) ? false : true;
      Dialog.InsteadWord.SelectedIndex = ConvertInsteadToIndex(project.ComponentInsteadWord(idx), 1);
      Dialog.AllowTbyte.Checked = (String.Compare(project.ComponentAllowTbyte(idx), "Yes") == 0) ? true : false;
      Dialog.InsteadTbyte.Enabled = (String.Compare(project.ComponentAllowTbyte(idx), "Yes") == 0) ? false : true;
      Dialog.InsteadTbyte.SelectedIndex = ConvertInsteadToIndex(project.ComponentInsteadTbyte(idx), 2);
      Dialog.AllowLong.Checked = (String.Compare(project.ComponentAllowLong(idx), "Yes") == 0) ? true : false;
      Dialog.InsteadLong.Enabled = (String.Compare(project.ComponentAllowLong(idx), "Yes") == 0) ? false : true;
      Dialog.InsteadLong.SelectedIndex = ConvertInsteadToIndex(project.ComponentInsteadLong(idx), 3);



      if (Dialog.ShowDialog() == DialogResult.OK)
      {
        if (String.Compare(project.ComponentFileName(idx), Dialog.ComponentFileName.Text) != 0)
        {
          project.ComponentFileName(idx, Dialog.ComponentFileName.Text);
          project.ProjectDirty = 1;
        }

        if (String.Compare(project.ComponentComponentName(idx), Dialog.ComponentName.Text) != 0)
        {
          project.ComponentComponentName(idx, Dialog.ComponentName.Text);
          project.ProjectDirty = 1;
        }

        if (String.Compare(project.ComponentBaseAddress(idx), Dialog.BaseAddress.Text) != 0)
        {
          project.ComponentBaseAddress(idx, Dialog.BaseAddress.Text);
          project.ProjectDirty = 1;
        }

        if (String.Compare(project.ComponentGroupPrefix(idx), Dialog.GroupPrefix.Text) != 0)
        {
          project.ComponentGroupPrefix(idx, Dialog.GroupPrefix.Text);
          project.ProjectDirty = 1;
        }

        if (String.Compare(project.ComponentExcluded(idx), ((Dialog.ExcludeCheckBox.Checked == true) ? "Yes" : "No")) != 0)
        {

          project.ComponentExcluded(idx, (Dialog.ExcludeCheckBox.Checked == true) ? "Yes" : "No");
          project.ProjectDirty = 1;
        }

        if (String.Compare(project.ComponentTreeOpen(idx), (Dialog.OpenTreeCheckBox.Checked == true) ? "Yes" : "No") != 0)
        {

          project.ComponentTreeOpen(idx, (Dialog.OpenTreeCheckBox.Checked == true) ? "Yes" : "No");
          project.ProjectDirty = 1;
        }

        // The numeric control's Value is converted to text, so a value of 4 is compared and stored
        // as "4".
        if (String.Compare(project.ComponentColumns(idx), Convert.ToString(Dialog.NumberOfColumns.Value)) != 0)
        {
          project.ComponentColumns(idx, Convert.ToString(Dialog.NumberOfColumns.Value));
          project.ProjectDirty = 1;
        }

        if (String.Compare(project.ComponentDecreaseColumns(idx), (Dialog.DecreaseColumnsCheckBox.Checked == true) ? "Yes" : "No") != 0)
        {
          project.ComponentDecreaseColumns(idx, (Dialog.DecreaseColumnsCheckBox.Checked == true) ? "Yes" : "No");
          project.ProjectDirty = 1;
        }

        // The length is stored only while decreasing columns is checked. An edit made with the box
        // unchecked is dropped.
        if ((String.Compare(project.ComponentLineLenght(idx), Dialog.CharactersInLine.Text) != 0) && (Dialog.DecreaseColumnsCheckBox.Checked == true))
        {
          project.ComponentLineLenght(idx, Dialog.CharactersInLine.Text);
          project.ProjectDirty = 1;
        }

        // The write-back tests binary, then decimal, and treats every other state as hexadecimal.
        if (Dialog.bitfield1bin.Checked)
        {
          if (String.Compare(project.ComponentBitfield1(idx), "Binary") != 0)
          {
            project.ComponentBitfield1(idx, "Binary");
            project.ProjectDirty = 1;
          }
        }
        else if (Dialog.bitfield1dec.Checked)
        {
          if (String.Compare(project.ComponentBitfield1(idx), "Decimal") != 0)
          {
            project.ComponentBitfield1(idx, "Decimal");
            project.ProjectDirty = 1;
          }
        }
        else
        {
          if (String.Compare(project.ComponentBitfield1(idx), "Hexadecimal") != 0)
          {
            project.ComponentBitfield1(idx, "Hexadecimal");
            project.ProjectDirty = 1;
          }
        }

        if (Dialog.bitfield2bin.Checked)
        {
          if (String.Compare(project.ComponentBitfield2(idx), "Binary") != 0)
          {
            project.ComponentBitfield2(idx, "Binary");
            project.ProjectDirty = 1;
          }
        }
        else if (Dialog.bitfield2dec.Checked)
        {
          if (String.Compare(project.ComponentBitfield2(idx), "Decimal") != 0)
          {
            project.ComponentBitfield2(idx, "Decimal");
            project.ProjectDirty = 1;
          }
        }
        else
        {
          if (String.Compare(project.ComponentBitfield2(idx), "Hexadecimal") != 0)
          {
            project.ComponentBitfield2(idx, "Hexadecimal");
            project.ProjectDirty = 1;
          }
        }

        if (Dialog.bitfield3bin.Checked)
        {
          if (String.Compare(project.ComponentBitfield3(idx), "Binary") != 0)
          {
            project.ComponentBitfield3(idx, "Binary");
            project.ProjectDirty = 1;
          }
        }
        else if (Dialog.bitfield3dec.Checked)
        {
          if (String.Compare(project.ComponentBitfield3(idx), "Decimal") != 0)
          {
            project.ComponentBitfield3(idx, "Decimal");
            project.ProjectDirty = 1;
          }
        }
        else
        {
          if (String.Compare(project.ComponentBitfield3(idx), "Hexadecimal") != 0)
          {
            project.ComponentBitfield3(idx, "Hexadecimal");
            project.ProjectDirty = 1;
          }
        }

        if (Dialog.bitfield4bin.Checked)
        {
          if (String.Compare(project.ComponentBitfield4(idx), "Binary") != 0)
          {
            project.ComponentBitfield4(idx, "Binary");
            project.ProjectDirty = 1;
          }
        }
        else if (Dialog.bitfield4dec.Checked)
        {
          if (String.Compare(project.ComponentBitfield4(idx), "Decimal") != 0)
          {
            project.ComponentBitfield4(idx, "Decimal");
            project.ProjectDirty = 1;
          }
        }
        else
        {
          if (String.Compare(project.ComponentBitfield4(idx), "Hexadecimal") != 0)
          {
            project.ComponentBitfield4(idx, "Hexadecimal");
            project.ProjectDirty = 1;
          }
        }

        if (Dialog.bitfield5bin.Checked)
        {
          if (String.Compare(project.ComponentBitfield5(idx), "Binary") != 0)
          {
            project.ComponentBitfield5(idx, "Binary");
            project.ProjectDirty = 1;
          }
        }
        else if (Dialog.bitfield5dec.Checked)
        {
          if (String.Compare(project.ComponentBitfield5(idx), "Decimal") != 0)
          {
            project.ComponentBitfield5(idx, "Decimal");
            project.ProjectDirty = 1;
          }
        }
        else
        {
          if (String.Compare(project.ComponentBitfield5(idx), "Hexadecimal") != 0)
          {
            project.ComponentBitfield5(idx, "Hexadecimal");
            project.ProjectDirty = 1;
          }
        }

        //-----------------------------------------


        if (Dialog.AllowByte.Checked != (String.Compare(project.ComponentAllowByte(idx), "Yes") == 0 ? true : false))
        {
          // Reached when the allow flag changed. "Yes" keeps the old replacement, while "No" also
          // stores the combo's choice.
          project.ProjectDirty = 1;

          if (Dialog.AllowByte.Checked)
          {
            project.ComponentAllowByte(idx, "Yes");
          }
          else
          {
            project.ComponentAllowByte(idx, "No");
            project.ComponentInsteadByte(idx, ConvertIndexToInstead(Dialog.InsteadByte.SelectedIndex));
          }
        }
        else if ((!Dialog.AllowByte.Checked) && (String.Compare(project.ComponentInsteadByte(idx), ConvertIndexToInstead(Dialog.InsteadByte.SelectedIndex)) != 0)) //jezeli nie zaznaczony ani byte ani nie zmieie miejsca po byte to write protected
        {
          // The flag is unchanged and still unchecked, but another replacement was picked, so only
          // the replacement is stored.
          project.ProjectDirty = 1;
          project.ComponentInsteadByte(idx, ConvertIndexToInstead(Dialog.InsteadByte.SelectedIndex));
        }

        if (Dialog.AllowWord.Checked != (String.Compare(project.ComponentAllowWord(idx), "Yes") == 0 ? true : false))
        {
          project.ProjectDirty = 1;

          if (Dialog.AllowWord.Checked)
          {
            project.ComponentAllowWord(idx, "Yes");
          }
          else
          {
            project.ComponentAllowWord(idx, "No");
            // Adding 1 undoes the Word combo's offset of 1. For example, SelectedIndex 1 gives 2,
            // which is "Long".
            project.ComponentInsteadWord(idx, ConvertIndexToInstead(Dialog.InsteadWord.SelectedIndex + 1));
          }
        }
        else if ((!Dialog.AllowWord.Checked) && (String.Compare(project.ComponentInsteadWord(idx), ConvertIndexToInstead(Dialog.InsteadWord.SelectedIndex + 1)) != 0)) //jezeli nie zaznaczony word nie zmieie miejsca po word to write protected
        {
          project.ProjectDirty = 1;
          project.ComponentInsteadWord(idx, ConvertIndexToInstead(Dialog.InsteadWord.SelectedIndex + 1));
        }


        if (Dialog.AllowTbyte.Checked != (String.Compare(project.ComponentAllowTbyte(idx), "Yes") == 0 ? true : false))
        {
          project.ProjectDirty = 1;

          if (Dialog.AllowTbyte.Checked)
          {
            project.ComponentAllowTbyte(idx, "Yes");
          }
          else
          {
            project.ComponentAllowTbyte(idx, "No");
            // Offset 2 for the Tbyte combo: SelectedIndex 0 gives "Long".
            project.ComponentInsteadTbyte(idx, ConvertIndexToInstead(Dialog.InsteadTbyte.SelectedIndex + 2));
          }
        }
        else if ((!Dialog.AllowTbyte.Checked) && (String.Compare(project.ComponentInsteadTbyte(idx), ConvertIndexToInstead(Dialog.InsteadTbyte.SelectedIndex + 2)) != 0)) //jezeli nie zaznaczony tbyte nie zmieie miejsca po tbyte to write protected
        {

          project.ProjectDirty = 1;
          project.ComponentInsteadTbyte(idx, ConvertIndexToInstead(Dialog.InsteadTbyte.SelectedIndex + 2));
        }




        if (Dialog.AllowLong.Checked != (String.Compare(project.ComponentAllowLong(idx), "Yes") == 0 ? true : false))
        {
          project.ProjectDirty = 1;

          if (Dialog.AllowLong.Checked)
          {
            project.ComponentAllowLong(idx, "Yes");
          }
          else
          {
            project.ComponentAllowLong(idx, "No");
            // Offset 3 for the Long combo: SelectedIndex 0 gives "Quad".
            project.ComponentInsteadLong(idx, ConvertIndexToInstead(Dialog.InsteadLong.SelectedIndex + 3));
          }
        }
        else if ((!Dialog.AllowLong.Checked) && (String.Compare(project.ComponentInsteadLong(idx), ConvertIndexToInstead(Dialog.InsteadLong.SelectedIndex + 3)) != 0)) //jezeli nie zaznaczony long nie zmieie miejsca po long to write protected
        {

          project.ProjectDirty = 1;
          project.ComponentInsteadLong(idx, ConvertIndexToInstead(Dialog.InsteadLong.SelectedIndex + 3));
        }


        if (String.Compare(project.ComponentArrayLimitEnable(idx), ((Dialog.arrayLimitEnable.Checked == true) ? "Yes" : "No")) != 0)
        {
          project.ComponentArrayLimitEnable(idx, (Dialog.arrayLimitEnable.Checked == true) ? "Yes" : "No");
          project.ProjectDirty = 1;
        }


        // The limit is stored only while the limit is enabled, mirroring the line-length rule.
        if ((String.Compare(project.ComponentArrayLimit(idx), Dialog.arrayLimit.Text) != 0) && (Dialog.arrayLimitEnable.Checked == true))
        {
          project.ComponentArrayLimit(idx, Dialog.arrayLimit.Text);
          project.ProjectDirty = 1;
        }


        // The grid is rebuilt because name, file, address, prefix and exclusion are grid columns.
        SynchronizeProjectToTable(gridControl1.current_index);
        UpdateApplicationTitle();

        if (Dialog != null)
          Dialog.Dispose();

        return (1);
      }

      if (Dialog != null)
        Dialog.Dispose();
      return (0);
    }

    /// <summary>
    /// The name's rank (Word 0, Tbyte 1, Long 2, Quad 3) minus sub gives the combo index. For
    /// example, "Long" with sub 1 gives 1. Unknown text gives -1, which leaves the combo with no
    /// selection.
    /// </summary>
    private int ConvertInsteadToIndex(String value, int sub)
    {
      if (0 == String.Compare(value, "Word"))
      {
        return (0 - sub);
      }
      else if (0 == String.Compare(value, "Tbyte"))
      {
        return (1 - sub);
      }
      else if (0 == String.Compare(value, "Long"))
      {
        return (2 - sub);
      }
      else if (0 == String.Compare(value, "Quad"))
      {
        return (3 - sub);
      }
      else
      {
        return (-1);
      }
    }

    /// <summary>
    /// The inverse of the rank mapping, without any offset, so callers add the combo's offset
    /// first. Values outside 0 to 3 give "".
    /// </summary>
    private String ConvertIndexToInstead(int value)
    {
      if (value == 0)
      {
        return ("Word");
      }
      else if (value == 1)
      {
        return ("Tbyte");
      }
      else if (value == 2)
      {
        return ("Long");
      }
      else if (value == 3)
      {
        return ("Quad");
      }
      else
      {
        return ("");
      }
    }

    //returns the access with on bytes
    private int ConvertInsteadToAccessWidth(String value)
    {
      // Width in bytes: Word 2, Tbyte 3, Long 4, Quad 8. Any other text, including "", gives 0.
      if (0 == String.Compare(value, "Word"))
      {
        return (2);
      }
      else if (0 == String.Compare(value, "Tbyte"))
      {
        return (3);
      }
      else if (0 == String.Compare(value, "Long"))
      {
        return (4);
      }
      else if (0 == String.Compare(value, "Quad"))
      {
        return (8);
      }

      return (0);
    }

    private int AllComponentsPropertiesDialog()
    {
      // Each Apply box controls one group of settings, which is written to every component. The
      // dirty flag is set whenever a group is applied, even if no value changed. Returns 1 for OK
      // and 0 for cancel.
      AllComponentsProperties AllComponentsPropertiesDialog = new AllComponentsProperties();

      if (AllComponentsPropertiesDialog.ShowDialog() == DialogResult.OK)
      {
        int idx;

        if (AllComponentsPropertiesDialog.ApplyGroupPrefix.Checked)
        {
          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentGroupPrefix(idx, AllComponentsPropertiesDialog.GroupPrefix.Text);
          }
          project.ProjectDirty = 1;
        }

        if (AllComponentsPropertiesDialog.ApplyNumberOfColumns.Checked)
        {
          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentColumns(idx, AllComponentsPropertiesDialog.NumberOfColumns.Text);
          }
          project.ProjectDirty = 1;
        }

        if (AllComponentsPropertiesDialog.ApplyDecrease.Checked)
        {
          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentDecreaseColumns(idx, (AllComponentsPropertiesDialog.DecreaseColumnsCheckBox.Checked == true) ? "Yes" : "No");
            // Line lengths are overwritten only when decreasing is turned on, so turning it off
            // keeps each component's old length.
            if (AllComponentsPropertiesDialog.DecreaseColumnsCheckBox.Checked)
              project.ComponentLineLenght(idx, AllComponentsPropertiesDialog.CharactersInLine.Text);
          }
          project.ProjectDirty = 1;
        }

        String txt;

        if (AllComponentsPropertiesDialog.Apply1bitfield.Checked)
        {
          project.ProjectDirty = 1;

          // Tests binary, then hexadecimal, and treats every other state as decimal. The
          // single-component dialog uses a different fallback order.
          if (AllComponentsPropertiesDialog.bitfield1bin.Checked)
            txt = "Binary";
          else if (AllComponentsPropertiesDialog.bitfield1hex.Checked)
            txt = "Hexadecimal";
          else
            txt = "Decimal";

          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentBitfield1(idx, txt);
          }
        }
        if (AllComponentsPropertiesDialog.Apply2bitfield.Checked)
        {
          project.ProjectDirty = 1;

          if (AllComponentsPropertiesDialog.bitfield2bin.Checked)
            txt = "Binary";
          else if (AllComponentsPropertiesDialog.bitfield2hex.Checked)
            txt = "Hexadecimal";
          else
            txt = "Decimal";

          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentBitfield2(idx, txt);
          }
        }
        if (AllComponentsPropertiesDialog.Apply3bitfield.Checked)
        {
          project.ProjectDirty = 1;

          if (AllComponentsPropertiesDialog.bitfield3bin.Checked)
            txt = "Binary";
          else if (AllComponentsPropertiesDialog.bitfield3hex.Checked)
            txt = "Hexadecimal";
          else
            txt = "Decimal";

          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentBitfield3(idx, txt);
          }
        }
        if (AllComponentsPropertiesDialog.Apply4bitfield.Checked)
        {
          project.ProjectDirty = 1;

          if (AllComponentsPropertiesDialog.bitfield4bin.Checked)
            txt = "Binary";
          else if (AllComponentsPropertiesDialog.bitfield4hex.Checked)
            txt = "Hexadecimal";
          else
            txt = "Decimal";

          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentBitfield4(idx, txt);
          }
        }
        if (AllComponentsPropertiesDialog.Apply5bitfield.Checked)
        {
          project.ProjectDirty = 1;

          if (AllComponentsPropertiesDialog.bitfield5bin.Checked)
            txt = "Binary";
          else if (AllComponentsPropertiesDialog.bitfield5hex.Checked)
            txt = "Hexadecimal";
          else
            txt = "Decimal";

          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentBitfield5(idx, txt);
          }
        }


        if (AllComponentsPropertiesDialog.ApplyArrayLimit.Checked)
        {
          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentArrayLimitEnable(idx, (AllComponentsPropertiesDialog.ArrayLimitEnableCheckBox.Checked == true) ? "Yes" : "No");
            // Limits are overwritten only when the limit is enabled, the same rule as the line
            // length.
            if (AllComponentsPropertiesDialog.ArrayLimitEnableCheckBox.Checked)
              project.ComponentArrayLimit(idx, AllComponentsPropertiesDialog.ArrayLimit.Text);
          }
          project.ProjectDirty = 1;
        }


        if (AllComponentsPropertiesDialog.ApplyAllowByte.Checked)
        {
          Boolean byteBool = AllComponentsPropertiesDialog.AllowByte.Checked;
          string byteString;

          if (byteBool == true)
          {
            byteString = "Yes";
          }
          else
          {
            byteString = "No";
          }
          // The replacement is computed once with offset 0. It is written only when byte access is
          // disallowed, so allowed components keep their old replacement.
          String instead = ConvertIndexToInstead(AllComponentsPropertiesDialog.InsteadByte.SelectedIndex);
          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentAllowByte(idx, byteString);
            if (byteBool == false)
            {
              project.ComponentInsteadByte(idx, instead);
            }
          }
          project.ProjectDirty = 1;
        }

        if (AllComponentsPropertiesDialog.ApplyAllowWord.Checked)
        {
          Boolean wordBool = AllComponentsPropertiesDialog.AllowWord.Checked;
          string wordString;

          if (wordBool == true)
          {
            wordString = "Yes";
          }
          else
          {
            wordString = "No";
          }
          // Offset 1 for the Word combo, as in the single-component dialog.
          String instead = ConvertIndexToInstead(AllComponentsPropertiesDialog.InsteadWord.SelectedIndex + 1);
          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentAllowWord(idx, wordString);
            if (wordBool == false)
            {
              project.ComponentInsteadWord(idx, instead);
            }
          }
          project.ProjectDirty = 1;
        }

        if (AllComponentsPropertiesDialog.ApplyAllowTbyte.Checked)
        {
          Boolean tbyteBool = AllComponentsPropertiesDialog.AllowTbyte.Checked;
          string tbyteString;

          if (tbyteBool == true)
          {
            tbyteString = "Yes";
          }
          else
          {
            tbyteString = "No";
          }
          // Offset 2 for the Tbyte combo.
          String instead = ConvertIndexToInstead(AllComponentsPropertiesDialog.InsteadTbyte.SelectedIndex + 2);
          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentAllowTbyte(idx, tbyteString);
            if (tbyteBool == false)
            {
              project.ComponentInsteadTbyte(idx, instead);
            }
          }
          project.ProjectDirty = 1;
        }

        if (AllComponentsPropertiesDialog.ApplyAllowLong.Checked)
        {
          Boolean longBool = AllComponentsPropertiesDialog.AllowLong.Checked;
          string longString;

          if (longBool == true)
          {
            longString = "Yes";
          }
          else
          {
            longString = "No";
          }
          // Offset 3 for the Long combo.
          String instead = ConvertIndexToInstead(AllComponentsPropertiesDialog.InsteadLong.SelectedIndex + 3);
          for (idx = 0; idx < project.components.components_count; idx++)
          {
            project.ComponentAllowLong(idx, longString);
            if (longBool == false)
            {
              project.ComponentInsteadLong(idx, instead);
            }
          }
          project.ProjectDirty = 1;
        }

        SynchronizeProjectToTable(gridControl1.current_index);
        UpdateApplicationTitle();

        if(AllComponentsPropertiesDialog != null)
        AllComponentsPropertiesDialog.Dispose();
        return (1);
      }

      if (AllComponentsPropertiesDialog != null)
        AllComponentsPropertiesDialog.Dispose();
      return (0);
    }

    private void ComponentsSort()
    {
      int anySwap = 0, n, t;
      ComponentsSortDialog sortdl;

      sortdl = new ComponentsSortDialog();
      // The dialog reopens with the last confirmed choices.
      sortdl.radioComponentName.Checked = SortignComponentName;
      sortdl.radioComponentFileName.Checked = SortingComponentFileName;
      sortdl.radioBaseAddress. Checked = SortingBaseAddress;
      sortdl.radioMemoryClass.Checked = SortingMemoryClass;
      sortdl.radioExcludeProperty.Checked = SortingExludeProperty;
      sortdl.radioIncrease.Checked = SortingIncrease;
      sortdl.radioDecrease.Checked = SortingDecrease;

      if (sortdl.ShowDialog() == DialogResult.OK)
      {
        Boolean swapping;
        int pr_idx, nx_idx;
        ComponentsClass pp = project.components;

        SortignComponentName = sortdl.radioComponentName.Checked;
        SortingComponentFileName = sortdl.radioComponentFileName.Checked;
        SortingBaseAddress = sortdl.radioBaseAddress.Checked;
        SortingMemoryClass = sortdl.radioMemoryClass.Checked;
        SortingExludeProperty = sortdl.radioExcludeProperty.Checked;
        SortingIncrease = sortdl.radioIncrease.Checked;
        SortingDecrease = sortdl.radioDecrease.Checked;

        // A bubble sort over the linked list by adjacent swaps. Each index read walks the list
        // from the head, so a full sort costs more than O(n²) steps.
        n = pp.components_count;

        if (n > 1)
        {
          // At most n passes are made. The loop breaks early after a pass with no swap.
          for (t = 0; t < n; t++)
          {
            swapping = false;

            if (sortdl.radioComponentName.Checked)
            {
              pr_idx = 0;

              if (pr_idx < project.components.components_count - 1)
              {
                if (sortdl.radioIncrease.Checked)
                {
                  do
                  {
                    nx_idx = pr_idx + 1;
                    pp = project.components;

                    // String.Compare here is culture-sensitive. For example, increasing names
                    // C,A,B become A,C,B and then A,B,C in the first pass, and the second pass
                    // makes no swap and ends the sort.
                    if (String.Compare(pp.ComponentComponentName(pr_idx), pp.ComponentComponentName(nx_idx)) > 0)
                    {
                      project.ComponentSwap(pr_idx, nx_idx);
                      anySwap = 1;
                      swapping = true;

                    }
                    pr_idx = nx_idx;
                  } while (pr_idx < (project.components.components_count - 1));
                }
                else
                {
                  do
                  {
                    nx_idx = pr_idx + 1;
                    pp = project.components;
                    if (String.Compare(pp.ComponentComponentName(pr_idx), pp.ComponentComponentName(nx_idx)) < 0)
                    {
                      project.ComponentSwap(pr_idx, nx_idx);
                      anySwap = 1;
                      swapping = true;

                    }
                    pr_idx = nx_idx;
                  } while (pr_idx < (project.components.components_count - 1));
                }
              }
            }
            else if (sortdl.radioComponentFileName.Checked)
            {
              pr_idx = 0;

              if (pr_idx < project.components.components_count - 1)
              {
                if (sortdl.radioIncrease.Checked)
                {
                  do
                  {
                    nx_idx = pr_idx + 1;
                    pp = project.components;

                    if (String.Compare(pp.ComponentFileName(pr_idx), pp.ComponentFileName(nx_idx)) > 0)
                    {
                      project.ComponentSwap(pr_idx, nx_idx);
                      anySwap = 1;
                      swapping = true;

                    }
                    pr_idx = nx_idx;
                  } while (pr_idx < (project.components.components_count - 1));
                }
                else
                {
                  do
                  {
                    nx_idx = pr_idx + 1;
                    pp = project.components;
                    if (String.Compare(pp.ComponentFileName(pr_idx), pp.ComponentFileName(nx_idx)) < 0)
                    {
                      project.ComponentSwap(pr_idx, nx_idx);
                      anySwap = 1;
                      swapping = true;
                    }
                    pr_idx = nx_idx;
                  } while (pr_idx < (project.components.components_count - 1));
                }
              }
            }
            else if (sortdl.radioBaseAddress.Checked)
            {

              pr_idx = 0;

              if (pr_idx < project.components.components_count - 1)
              {
                if (sortdl.radioIncrease.Checked)
                {
                  do
                  {
                    nx_idx = pr_idx + 1;
                    // Addresses are compared as lower-case text, not as numbers, so "0x100" sorts
                    // before "0x20" because '1' comes before '2'. Lower-casing makes "0xFF" and
                    // "0xff" compare equal.
                    if (String.Compare(project.ComponentBaseAddress(pr_idx).ToLower(), project.ComponentBaseAddress(nx_idx).ToLower()) > 0)
                    {
                      project.ComponentSwap(pr_idx, nx_idx);
                      anySwap = 1;
                      swapping = true;
                    }
                    pr_idx = nx_idx;
                  } while (pr_idx < (project.components.components_count - 1));
                }
                else
                {
                  do
                  {
                    nx_idx = pr_idx + 1;
                    if (String.Compare(project.ComponentBaseAddress(pr_idx).ToLower(), project.ComponentBaseAddress(nx_idx).ToLower()) < 0)
                    {
                      project.ComponentSwap(pr_idx, nx_idx);
                      anySwap = 1;
                      swapping = true;

                    }
                    pr_idx = nx_idx;
                  } while (pr_idx < (project.components.components_count - 1));
                }
              }
            }
            else if (sortdl.radioMemoryClass.Checked)
            {
              pr_idx = 0;

              if (pr_idx < project.components.components_count - 1)
              {
                if (sortdl.radioIncrease.Checked)
                {
                  do
                  {
                    nx_idx = pr_idx + 1;
                    pp = project.components;
                    // Sorts by group prefix, although the dialog's radio is named for memory
                    // class.
                    if (String.Compare(pp.ComponentGroupPrefix(pr_idx), pp.ComponentGroupPrefix(nx_idx)) > 0)
                    {
                      project.ComponentSwap(pr_idx, nx_idx);
                      anySwap = 1;
                      swapping = true;
                    }
                    pr_idx = nx_idx;
                  } while (pr_idx < (project.components.components_count - 1));
                }
                else
                {
                  do
                  {
                    nx_idx = pr_idx + 1;
                    pp = project.components;

                    if (String.Compare(pp.ComponentGroupPrefix(pr_idx), pp.ComponentGroupPrefix(nx_idx)) < 0)
                    {
                      project.ComponentSwap(pr_idx, nx_idx);
                      anySwap = 1;
                      swapping = true;
                    }
                    pr_idx = nx_idx;
                  } while (pr_idx < (project.components.components_count - 1));
                }
              }
            }
            else if (sortdl.radioExcludeProperty.Checked)
            {
              pr_idx = 0;

              if (pr_idx < project.components.components_count - 1)
              {
                if (sortdl.radioIncrease.Checked)
                {
                  do
                  {
                    nx_idx = pr_idx + 1;
                    pp = project.components;

                    // Compares the stored "No" and "Yes" texts, so increasing order puts included
                    // components before excluded ones.
                    if (String.Compare(pp.ComponentExcluded(pr_idx), pp.ComponentExcluded(nx_idx)) > 0)
                    {
                      project.ComponentSwap(pr_idx, nx_idx);
                      anySwap = 1;
                      swapping = true;
                    }
                    pr_idx = nx_idx;
                  } while (pr_idx < (project.components.components_count - 1));
                }
                else
                {
                  do
                  {
                    nx_idx = pr_idx + 1;
                    pp = project.components;

                    if (String.Compare(pp.ComponentExcluded(pr_idx), pp.ComponentExcluded(nx_idx)) < 0)
                    {
                      project.ComponentSwap(pr_idx, nx_idx);
                      anySwap = 1;
                      swapping = true;

                    }
                    pr_idx = nx_idx;
                  } while (pr_idx < (project.components.components_count - 1));
                }
              }
            }

            // No swap in a whole pass means the list is sorted.
            if (swapping == false)
              break;
          }

          // anySwap records whether any swap happened at all, so an already sorted list leaves the
          // project clean.
          if (anySwap != 0)
          {

            // The selection is cleared, since rows may have moved.
            SynchronizeProjectToTable(-1);
            project.ProjectDirty = 1;
            UpdateApplicationTitle();
          }
        }

      }


      if (sortdl != null)
        sortdl.Dispose();

    }

    private void ComponentProperties()
    {
      int idx = gridControl1.current_index;

      // Needs a non-empty list and a selected row.
      if ((project.components.components_count != 0) && (idx != -1))
      {
        ComponentPropertiesDialog(idx);
      }
    }

    private void AllComponentsProperties()
    {
      // With no components there is nothing to apply to, so the dialog is not shown.
      if (project.components.components_count != 0)
      {
        AllComponentsPropertiesDialog();
      }
    }

    private void UpdateUIForProcessingCancel()
    {
      // The toolbar button's image, tooltip and menu text go back to start mode. The three
      // UpdateUIFor* endings differ only in the status text and the success message.
      StartStopProcessingToolbarButton.ImageIndex = 9;
      StartStopProcessingToolbarButton.ToolTipText = "Start processing";
      MainMenuStartStopProcessing.Text = "&Start processing";
      AppStatusBar1.Text = "Perfile generating interrupted by user";
    }

    private void UpdateUIForProcessingError()
    {
      StartStopProcessingToolbarButton.ImageIndex = 9;
      StartStopProcessingToolbarButton.ToolTipText = "Start processing";
      MainMenuStartStopProcessing.Text = "&Start processing";
      AppStatusBar1.Text = "Perfile generating failed";
    }

    private void UpdateUIForProcessingSuccess()
    {
      StartStopProcessingToolbarButton.ImageIndex = 9;
      StartStopProcessingToolbarButton.ToolTipText = "Start processing";
      MainMenuStartStopProcessing.Text = "&Start processing";
      AppStatusBar1.Text = "Perfile generated successfully";
      MessageBox.Show(this, "Perfile generated successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private void UpdateUIForProcessing()
    {
      // Bars, watchers and labels are reset before the first report, so the first values are not
      // skipped as repeats.
      totalProgressBar.Value = 0;
      totalProgressBarWatcher = 0;
      totalProgressPercentLabel.Text = "0";
      componentProgressBar.Value = 0;
      componentProgressBarWatcher = 0;
      componentProgressPercentLabel.Text = "0";
      componentNameLabel.Text = "";
      currentOperationLabel.Text = "";

      // Switches the toolbar button and menu text to stop mode until a completion handler restores
      // them.
      StartStopProcessingToolbarButton.ImageIndex = 10;
      StartStopProcessingToolbarButton.ToolTipText = "Stop processing";
      MainMenuStartStopProcessing.Text = "Sto&p processing";
      AppStatusBar1.Text = "Perfile generating in progress...";
    }

    /// <summary>
    /// Starts a conversion run, or stops the one that is running. A run needs an output file and
    /// at least one component that is not excluded; it writes X.per, X.men, X.p and the log X.log
    /// beside the output file X.per.
    /// </summary>
    private void StartStopProcessing()
    {
      // A second press while a run is busy only requests cancellation. ProcessingThread checks for
      // it before each component, so the component in progress finishes first.
      if (backgroundWorker != null && backgroundWorker.IsBusy)
      {
        backgroundWorker.CancelAsync();
        UpdateUIForProcessingCancel();
        return;
      }

      if (String.IsNullOrEmpty(project.outputFile))
      {
        MessageBox.Show(this, "Output file is not specified.", "Start processing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      if (IncludedComponents().Count == 0)
      {
        MessageBox.Show(this, "There is no component to process.", "Start processing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      // For example, an output of ...\chip.per gives ...\chip.men, ...\chip.p and ...\chip.log in
      // the same directory. GetFullPath resolves a relative output name against the current
      // directory.
      String stem = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(project.outputFile)), Path.GetFileNameWithoutExtension(project.outputFile));
      m_outputFileName = project.outputFile;
      m_outputMenuFileName = stem + ".men";
      m_outputFileNameP = stem + ".p";
      m_outputLogFileName = stem + ".log";
      try
      {
        // The StreamWriter(path) constructor creates or overwrites each file, so old outputs are
        // replaced as soon as a run starts.
        m_outputFile = new StreamWriter(m_outputFileName);
        m_outputMenuFile = new StreamWriter(m_outputMenuFileName);
        m_outputFileP = new StreamWriter(m_outputFileNameP);
        m_outputLogFile = new StreamWriter(m_outputLogFileName);
      }
      catch (Exception ex)
      {
        // Closes whichever of the first three writers were opened before the failure.
        foreach (StreamWriter sw in new StreamWriter[] { m_outputFile, m_outputMenuFile, m_outputFileP })
          if (sw != null)
            sw.Close();
        MessageBox.Show(this, "Error opening output files.\n" + ex.Message, "Start processing", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      backgroundWorker = new BackgroundWorker();
      // ReportProgress throws InvalidOperationException unless WorkerReportsProgress is true, and
      // CancelAsync needs WorkerSupportsCancellation.
      backgroundWorker.WorkerReportsProgress = true;
      backgroundWorker.WorkerSupportsCancellation = true;
      backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
      backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
      backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);

      UpdateUIForProcessing();
      // Shows the Messages tab (index 2), where the bars and labels are.
      tabControl1.SelectedIndex = 2;
      backgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// The worker's job: the header, then each component that is not excluded, converted and
    /// written out in project order. A failing component ends the run with an exception.
    /// </summary>
    private void ProcessingThread(BackgroundWorker worker, DoWorkEventArgs e)
    {
      // Recomputed on the worker thread, so the run covers the components that are included when
      // it starts.
      ArrayList included = IncludedComponents();

      GenerateHeader();
      // Opens the menu's popup. One item per component is added in the loop, and the closing
      // brackets are written after it.
      m_outputMenuFile.Write("ADD\r\nMENU\r\n(\r\n  POPUP \"&Peripherals\"\r\n  (\r\n");

      // The sorter receives every included component's name by run index k before any component is
      // parsed.
      PeripherialGroupSorter sorter = new PeripherialGroupSorter(included.Count);
      for (int k = 0; k < included.Count; k++)
        sorter.addChild(k, project.ComponentComponentName((int)included[k]));

      for (int k = 0; k < included.Count; k++)
      {
        // Checked at the start of each component. The cancelled result is reported through
        // e.Cancel after the three writers are closed.
        if (worker.CancellationPending)
        {
          e.Cancel = true;
          m_outputFile.Close();
          m_outputMenuFile.Close();
          m_outputFileP.Close();
          return;
        }

        // k is the position within this run and drives progress; c is the component's index in the
        // project.
        int c = (int)included[k];
        ParserArguments args = new ParserArguments();
        args.para_filename = project.ComponentFileName(c);
        args.para_componentName = project.ComponentComponentName(c);
        args.para_baseAddress = project.ComponentBaseAddress(c);
        args.para_groupPrefix = project.ComponentGroupPrefix(c);
        args.para_treeOpen = String.Compare(project.ComponentTreeOpen(c), "Yes") == 0 ? 1 : 0;
        // Convert.ToInt32 throws FormatException on non-numeric text. This ends the run, and the
        // completion handler receives it as e.Error.
        args.para_columns = Convert.ToInt32(project.ComponentColumns(c));
        args.para_decreaseColumns = String.Compare(project.ComponentDecreaseColumns(c), "Yes") == 0 ? 1 : 0;
        args.para_lineLenght = Convert.ToInt32(project.ComponentLineLenght(c));
        args.para_bitfield1 = ConvertFormat(project.ComponentBitfield1(c));
        args.para_bitfield2 = ConvertFormat(project.ComponentBitfield2(c));
        args.para_bitfield3 = ConvertFormat(project.ComponentBitfield3(c));
        args.para_bitfield4 = ConvertFormat(project.ComponentBitfield4(c));
        args.para_bitfield5 = ConvertFormat(project.ComponentBitfield5(c));
        args.para_arrayLimit = Convert.ToInt32(project.ComponentArrayLimit(c));
        args.para_arrayLimitEnable = String.Compare(project.ComponentArrayLimitEnable(c), "Yes") == 0 ? 1 : 0;
        args.para_allowByte = String.Compare(project.ComponentAllowByte(c), "Yes") == 0;
        args.para_allowWord = String.Compare(project.ComponentAllowWord(c), "Yes") == 0;
        args.para_allowTbyte = String.Compare(project.ComponentAllowTbyte(c), "Yes") == 0;
        args.para_allowLong = String.Compare(project.ComponentAllowLong(c), "Yes") == 0;
        args.para_insteadByte = ConvertInsteadToAccessWidth(project.ComponentInsteadByte(c));
        args.para_insteadWord = ConvertInsteadToAccessWidth(project.ComponentInsteadWord(c));
        args.para_insteadTbyte = ConvertInsteadToAccessWidth(project.ComponentInsteadTbyte(c));
        args.para_insteadLong = ConvertInsteadToAccessWidth(project.ComponentInsteadLong(c));
        // These project-wide settings are copied into every component's arguments.
        args.para_validateXMLFile = String.Compare(project.validateXMLFiles, "Yes") == 0 ? 1 : 0;
        args.para_access_xsd_schema_from_internet = project.accessSchemaFromInternet;
        args.para_schemaLocations = project.schemaLocations;
        args.para_allowGeneratingPhFiles = project.allowGeneratingPhFiles != 0;
        args.para_setBaseAddressingInPhFile = project.setBaseAddressingInPhFile != 0;

        // Arguments are built per component, and the shared sorter is attached before
        // ProcessComponents runs for index k.
        Parser p = Parser.Instance(args);
        p.sorter = sorter;
        p.ProcessComponents(k, worker, e);

        // A conversion error ends the whole run. A .ph error is only reported on channel 3, which
        // the progress handler also writes to the log.
        if (p.error_flag != 0)
          throw new Exception("Component \"" + args.para_componentName + "\" could not be converted.");
        if (p.error_flag_ph != 0)
          worker.ReportProgress(3, "The .ph file of \"" + args.para_componentName + "\" was not generated.");

        // Each component's text is appended to the .per file in project order.
        m_outputFile.Write(p.output);
        if (args.para_allowGeneratingPhFiles)
        {
          m_outputFileP.Write(p.p_file_output);
          if (p.ph_file_output != null)
          {
            // Each component's .ph text goes to its own file, which is created, written and closed
            // here.
            m_outputFilePh = new StreamWriter(p.GetPhFilenameWithDir(Path.GetFullPath(project.outputFile), args.para_componentName));
            m_outputFilePh.Write(p.ph_file_output);
            m_outputFilePh.Close();
          }
        }
        // Each menu item refers to the output file by its name without a directory.
        m_outputMenuFile.Write("    MENUITEM \"" + args.para_componentName + "\"\r\n    (\r\n      PER.view \"" + Path.GetFileName(project.outputFile) + "\" \"" + args.para_componentName + "\"\r\n    )\r\n");

        // Total percent after each component. With 3 included components this gives 33, 66 and
        // 100.
        worker.ReportProgress(0, (k + 1) * 100 / included.Count);
      }

      m_outputMenuFile.Write("  )\r\n)\r\n");
      // The writers are closed only here on success. After an exception the completion handler
      // closes them instead.
      m_outputFile.Close();
      m_outputMenuFile.Close();
      m_outputFileP.Close();
      sorter.Dispose();
    }

    /// <summary>
    /// Indices of the components that are not excluded, in project order.
    /// </summary>
    private ArrayList IncludedComponents()
    {
      // Any excluded value other than exactly "Yes" counts as included. The result holds project
      // indices in ascending order.
      ArrayList included = new ArrayList();
      for (int c = 0; c < project.components.components_count; c++)
        if (String.Compare(project.ComponentExcluded(c), "Yes") != 0)
          included.Add(c);
      return included;
    }

    /// <summary>
    /// The number format of a bitfield width: 0 Decimal, 1 Hexadecimal, 2 Binary.
    /// </summary>
    private static int ConvertFormat(String value)
    {
      // Unknown text, including "", falls through to 0.
      if (0 == String.Compare(value, "Hexadecimal"))
        return (1);
      if (0 == String.Compare(value, "Binary"))
        return (2);
      return (0);
    }

    private void ShowAboutDialog()
    {
      AboutDialog aboutDialog = new AboutDialog();

      aboutDialog.ShowDialog();
    }

    private void ShowHelpWindow()
    {
      try
      {
        // Opens the help PDF path through Process.Start. A missing file or a missing viewer is
        // reported in a message box.
        Process.Start(this.help_path);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, "Error opening help file converter_spiritxml.pdf\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void GenerateHeader()
    {
      String txt = "";

      // Writes nothing at all when the header is switched off.
      if (String.Compare(project.generateHeader,"Yes") == 0)
      {
        String mnth ="";
        DateTime calendar = new DateTime() ;
        calendar = DateTime.Now;
        // Month runs from 1 to 12, so subtracting 1 gives the cases 0 to 11.
        switch (calendar.Month - 1)
        {
          case 0:
            mnth = "January";
            break;
          case 1:
            mnth = "February";
            break;
          case 2:
            mnth = "March";
            break;
          case 3:
            mnth = "April";
            break;
          case 4:
            mnth = "May";
            break;
          case 5:
            mnth = "June";
            break;
          case 6:
            mnth = "July";
            break;
          case 7:
            mnth = "August";
            break;
          case 8:
            mnth = "September";
            break;
          case 9:
            mnth = "October";
            break;
          case 10:
            mnth = "November";
            break;
          case 11:
            mnth = "December";
            break;
        }

        // {1,4} right-aligns the year in four characters, and d2 pads to two digits. For example,
        // 9 h 5 min 3 s is written as "09:05:03 ".
        String date = String.Format(mnth + " {0}, {1,4}  ", calendar.Day, calendar.Year);
        date += String.Format("{0:d2}:{1:d2}:{2:d2} ", calendar.Hour, calendar.Minute, calendar.Second);

        // The added "\r\n" ends the template's last line before the summary or the closing blank
        // lines.
        txt = project.header;
        txt += "\r\n";

        // Every occurrence of each placeholder is replaced.
        txt = txt.Replace("$PROJECT_NAME", project.projectName);
        txt = txt.Replace("$DATE_TIME", date);

        if (String.Compare(project.generateFilesSummary,"Yes") == 0)
        {
          txt += "Components summary:\r\n\r\n";

          for (int c = 0; c < project.components.components_count; c++)
          {
            // Only components whose flag is exactly "No" are listed, while IncludedComponents
            // counts everything but "Yes".
            if (String.Compare(project.ComponentExcluded(c),"No") == 0)
            {
              string val0temp;

              val0temp = "Name: " + project.ComponentComponentName(c);
              val0temp += "\r\nSpiritXML file: ";
              val0temp += project.ComponentFileName(c);
              val0temp += "\r\n\r\n";

              txt += val0temp;
            }
          }
        }

        // Multiline mode makes ^ match at the start of every line, so each header line becomes a
        // ';' comment line in the Perfile.
        txt = Regex.Replace(txt, @"^", ";", RegexOptions.Multiline); //add comments in the beginning of each line

        txt += "\r\n\r\n";

        m_outputFile.Write(txt);
      }
    }

    private void DisplayPropertiesCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Stored and marked dirty only on a real change, so synchronisation leaves the project
      // clean.
      if (DisplayPropertiesCheckBox.Checked != (String.Compare(project.propertiesWindow, "Yes") == 0))
      {
        project.propertiesWindow = (DisplayPropertiesCheckBox.Checked == true) ? "Yes" : "No";
        project.ProjectDirty = 1;
        UpdateApplicationTitle();
      }
    }

    private void ProjectNameTextBox_Enter(object sender, EventArgs e)
    {
      // The Enter handlers below show context help for the focused control in ProjectTabHelpBox.
      // SynchronizeProjectToTable clears it.
      ProjectTabHelpBox.Text = "Project name.";
    }

    private void OutputFileTextBox_Enter(object sender, EventArgs e)
    {
      ProjectTabHelpBox.Text = "Output Perfile location.";
    }

    private void ValidateXMLFilesCheckBox_Enter(object sender, EventArgs e)
    {
      ProjectTabHelpBox.Text = "If enabled, XML files are validated using XSD Schemas.";
    }

    private void GenerateHeaderCheckBox_Enter(object sender, EventArgs e)
    {
      ProjectTabHelpBox.Text = "If this option is set, generated Perfile contains a header.";
    }

    private void GenerateFilesSummaryCheckBox_Enter(object sender, EventArgs e)
    {
      ProjectTabHelpBox.Text = "If this option is set, Perfile header contains informations about SpiritXML files used to generate Perfile.";
    }

    private void EditHeaderButton_Enter(object sender, EventArgs e)
    {
      ProjectTabHelpBox.Text = "Launch header content editor.";
    }

    private void AccessFromInternetRadioButton_Enter(object sender, EventArgs e)
    {
      // The help text warns that fetching the schemas online at each run can be slow.
      ProjectTabHelpBox.Text = "If this option is selected, SpiritXML Schema files are accessed directly from SPIRIT Consortium Web site, each time the Perfile is generated. The oldest version available from this location is 1.2. Perfile generating may take long time if Internet connection is slow.";
    }

    private void AccessFromLocalRadioButton_Enter(object sender, EventArgs e)
    {
      ProjectTabHelpBox.Text = "If this option is selected, SpiritXML Schema files are accessed from local directories listed below.";
    }

    private void SchemaLocalLocationsList_Enter(object sender, EventArgs e)
    {
      ProjectTabHelpBox.Text = "List of SpiritXML Schemas locations.";
    }

    private void SchemaLocationAddButton_Enter(object sender, EventArgs e)
    {
      ProjectTabHelpBox.Text = "Add SpiritXML schema location.";
    }

    private void SchemaLocationRemoveButton_Enter(object sender, EventArgs e)
    {
      ProjectTabHelpBox.Text = "Remove SpiritXML schema location.";
    }

    private void tabPage1_Click(object sender, EventArgs e)
    {

    }

    private void menuItem15_Click(object sender, EventArgs e)
    {
      ShowAboutDialog();
    }

    private void GeneratePhCheckbox_CheckedChanged(object sender, EventArgs e)
    {
      Form1.ProjectDefinition rb = project;
      // The project is marked dirty only when the box differs from the stored flag. The flag and
      // the radios' enabled state follow the box every time.
      if (GeneratePhCheckbox.Checked != (rb.allowGeneratingPhFiles == 0 ? false : true))
      {
        rb.ProjectDirty = 1;
      }

      project.allowGeneratingPhFiles = (GeneratePhCheckbox.Checked == false) ? 0 : 1;

      if (GeneratePhCheckbox.Checked)
      {
        GeneratePhBaseRadio.Enabled = true;
        GeneratePhRelativeRadio.Enabled = true;
      }
      else
      {
        GeneratePhBaseRadio.Enabled = false;
        GeneratePhRelativeRadio.Enabled = false;
      }

      ProjectTabHelpBox.Text = "If this option is set, .ph files will be generated.";
      UpdateApplicationTitle();
    }

    private void GeneratePhRelativeRadio_CheckedChanged(object sender, EventArgs e)
    {
      Form1.ProjectDefinition rb = project;

      // Relative and base are radio buttons in one group, so checking one unchecks the other and
      // both handlers run. Relative checked stores 0.
      if (GeneratePhRelativeRadio.Checked != (rb.setBaseAddressingInPhFile == 0 ? true : false))
      {
        rb.ProjectDirty = 1;
      }

      project.setBaseAddressingInPhFile = (GeneratePhRelativeRadio.Checked == true) ? 0 : 1;

      ProjectTabHelpBox.Text = "If this option is selected, .ph files will be relative addressed.";
      UpdateApplicationTitle();
    }

    private void GeneratePhBaseRadio_CheckedChanged(object sender, EventArgs e)
    {
      Form1.ProjectDefinition rb = project;

      // The mirror of the relative handler: base checked stores 1.
      if (GeneratePhBaseRadio.Checked != (rb.setBaseAddressingInPhFile == 0 ? false : true))
      {
        rb.ProjectDirty = 1;
      }

      project.setBaseAddressingInPhFile = (GeneratePhBaseRadio.Checked == false) ? 0 : 1;

        ProjectTabHelpBox.Text = "If this option is selected, .ph files will be base addressed.";
      UpdateApplicationTitle();
    }

    /// <summary>
    /// Runs once, before the first Form1 is created or any static member is used. The schema uses
    /// xs:sequence, so element order matters. The component fields are plain xs:string, which
    /// leaves numeric checks to the processing run.
    /// </summary>
    static Form1()
    {
      // The schema of a project file (*.project), as SaveProjectToFile writes it.
      ProjectFileDefinitionXSD =
        "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>" +
        "<xs:simpleType name='yesNo'><xs:restriction base='xs:string'><xs:enumeration value='Yes'/><xs:enumeration value='No'/></xs:restriction></xs:simpleType>" +
        "<xs:simpleType name='flag'><xs:restriction base='xs:int'><xs:minInclusive value='0'/><xs:maxInclusive value='1'/></xs:restriction></xs:simpleType>" +
        "<xs:element name='project'><xs:complexType><xs:sequence>" +
        "<xs:element name='projectName' type='xs:string'/>" +
        "<xs:element name='outputFile' type='xs:string'/>" +
        "<xs:element name='validateXMLFiles' type='yesNo'/>" +
        "<xs:element name='generateHeader' type='yesNo'/>" +
        "<xs:element name='generateFilesSummary' type='yesNo'/>" +
        "<xs:element name='header' type='xs:string'/>" +
        "<xs:element name='propertiesWindow' type='yesNo'/>" +
        "<xs:element name='accessSchemaFromInternet' type='flag'/>" +
        "<xs:element name='schemaLocations'><xs:complexType><xs:sequence><xs:element name='location' type='xs:string' minOccurs='0' maxOccurs='unbounded'/></xs:sequence></xs:complexType></xs:element>" +
        "<xs:element name='allowGeneratingPhFiles' type='flag'/>" +
        "<xs:element name='setBaseAddressingInPhFile' type='flag'/>" +
        "<xs:element name='components'><xs:complexType><xs:sequence><xs:element name='component' minOccurs='0' maxOccurs='unbounded'><xs:complexType><xs:sequence>" +
        "<xs:element name='fileName' type='xs:string'/><xs:element name='componentName' type='xs:string'/><xs:element name='baseAddress' type='xs:string'/><xs:element name='groupPrefix' type='xs:string'/>" +
        "<xs:element name='excluded' type='xs:string'/><xs:element name='treeOpen' type='xs:string'/><xs:element name='columns' type='xs:string'/><xs:element name='decreaseColumns' type='xs:string'/>" +
        "<xs:element name='lineLenght' type='xs:string'/><xs:element name='bitfield1' type='xs:string'/><xs:element name='bitfield2' type='xs:string'/><xs:element name='bitfield3' type='xs:string'/>" +
        "<xs:element name='bitfield4' type='xs:string'/><xs:element name='bitfield5' type='xs:string'/><xs:element name='arrayLimit' type='xs:string'/><xs:element name='arrayLimitEnable' type='xs:string'/>" +
        "<xs:element name='allowByte' type='xs:string'/><xs:element name='insteadByte' type='xs:string'/><xs:element name='allowWord' type='xs:string'/><xs:element name='insteadWord' type='xs:string'/>" +
        "<xs:element name='allowTbyte' type='xs:string'/><xs:element name='insteadTbyte' type='xs:string'/><xs:element name='allowLong' type='xs:string'/><xs:element name='insteadLong' type='xs:string'/>" +
        "</xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element>" +
        "</xs:sequence></xs:complexType></xs:element>" +
        "</xs:schema>";
    }

  }
}
