/*
 * Groups an ordered sequence of component names by a shared underscore-delimited prefix and
 * produces the tree/tree.end text that nests grouped components. addChild must be called for
 * indexes 0, 1, 2 and so on in order, because each call reads the entry before it. On a shared
 * prefix with the predecessor, it marks both entries as children and carries the prefix back over
 * earlier entries. After all entries are added, checkAndInsertParentTree or
 * checkAndInsertParentTreeForPFile is called for each index in ascending order. Each looks only at
 * the current and previous entry to decide whether to open a group block, close one or do neither.
 */
using System;

namespace parser
{
    // Summary:
    //     <para>Class to organize community variables</para>
    public class PeripherialGroupSorter : IDisposable
    {
        /// <summary>
        /// Holds one entity per component name, indexed in the order addChild was called. mapSize
        /// keeps the length given to the constructor.
        /// </summary>
        private PeripherialGroupEntity[] map;
        private int mapSize;
        
        // Summary:
        //     <para>Constructor</para>
        public PeripherialGroupSorter(int argsArrayLength)
        {
            this.map = new PeripherialGroupEntity[argsArrayLength];
            this.mapSize = argsArrayLength;
        }

        // Summary:
        //     <para>Destructor</para>
        private void DisposeManaged()
        {
            // The cases for two or more entries read GroupName of each compared entry, so every
            // slot must have been filled by addChild before disposal.
            switch (this.mapSize)
            {
                case 0:
                    map = null;
                break;

                case 1:
                {
                    // An entity is disposed only if it implements IDisposable; in either case the
                    // slot is then cleared.
                    IDisposable tmp = map[0] as IDisposable;
                    if(tmp != null)
                    {
                        tmp.Dispose();
                    }
                    map[0] = null;
                    map = null;
                }
                break;
                
                case 2:
                {
                    // When both entries share a GroupName, only map[0] is disposed and cleared.
                    if (string.Compare(this.map[0].GroupName, this.map[1].GroupName) == 0)
                    {
                        IDisposable tmp = map[0] as IDisposable;
                        if(tmp != null)
                        {
                            tmp.Dispose();
                        }
                        map[0] = null;
                    }
                    else
                    {
                        IDisposable tmp0 = map[0] as IDisposable;
                        if(tmp0 != null)
                        {
                            tmp0.Dispose();
                        }
                        map[0] = null;
                        IDisposable tmp1 = map[1] as IDisposable;
                        if(tmp1 != null)
                        {
                            tmp1.Dispose();
                        }
                        map[1] = null;
                    }
                    map = null;
                }
                break;
                
                default:
                    // The loop covers indices 0 to mapSize-3 and disposes an entry only when its
                    // GroupName differs from the next entry's. The last entry is then disposed on
                    // its own.
                    for (int index = 0; index < (this.mapSize - 2); index++)
                    {
                        if (string.Compare(this.map[index].GroupName, this.map[index+1].GroupName) != 0)
                        {
                            IDisposable tmp = map[index] as IDisposable;
                            if(tmp != null)
                            {
                                tmp.Dispose();
                            }
                            map[index] = null;
                        }
                    }
                    IDisposable last = map[this.mapSize - 1] as IDisposable;
                    if(last != null)
                    {
                        last.Dispose();
                    }
                    map[this.mapSize - 1] = null;
                    map = null;
                break;
            }
        }
        
        // Summary:
        //     <para>Add a child</para>
        public void addChild(int argNumber, string arg)
        {
            string tmp;
            int index;

            // The first entry has no predecessor, so it starts in the ?NoMatch group.
            if (argNumber == 0)
            {
                this.map[0] = new PeripherialGroupEntity(arg, "?NoMatch");
                return;
            }

            // Compares the new name with the one just before it. That slot must already be filled,
            // so calls must go in ascending order.
            tmp = lookForSimilarComponentNames(this.map[argNumber - 1].ComponentName, arg);

            // With no shared prefix, the new entry keeps the ?NoMatch group and its predecessor is
            // left unchanged.
            if (string.Compare(tmp,"?NoMatch") == 0)
            {
                this.map[argNumber] = new PeripherialGroupEntity(arg, "?NoMatch");
                return;
            }

            // Walks back from the predecessor, giving each earlier entry the prefix it shares with
            // the new name, and stops at the first entry that shares none. Example: after UART_A_X
            // and UART_A_Y (group UART_A), adding UART_B_Z computes UART for both earlier entries,
            // so all three end up in group UART.
            index = (argNumber - 1);
            
            if (index >= 0)
            {
                do
                {
                    string tmp2;
                    tmp2 = lookForSimilarComponentNames(this.map[index].ComponentName, arg);
                    if (string.Compare(tmp2,"?NoMatch") == 0)
                    {
                        break;
                    }
                    this.map[index].GroupName = tmp2;
                    index--; 
                }while (index >= 0);
            }

            // The predecessor gets exactly tmp, and both entries are flagged as children. The tree
            // builders use these flags to decide where group blocks start and end.
            this.map[argNumber] = new PeripherialGroupEntity(arg, tmp);
            this.map[argNumber - 1].GroupName = tmp;
            this.map[argNumber].ChildStatus = true;

            if (this.map[argNumber - 1].ChildStatus == false)
            {
                this.map[argNumber - 1].ChildStatus = true;
            }
        }
        
        // Summary:
        //     <para>Look for similar Component Names functions</para>
        public string lookForSimilarComponentNames(string arg1, string arg2)
        {
            // Returns the longest common prefix cut at the last underscore inside it, provided
            // that underscore sits at a position above 0. Example: UART_A_CTRL and UART_B_CTRL
            // share UART_, the underscore at index 4 is recorded, and UART is returned. UART1 and
            // UART2 contain no shared underscore and yield ?NoMatch.
            int comparisonBoundaries;
            int comparisonMatchLocationIndex;
            string result;
            int index;

            if (arg1.Length > arg2.Length)
            {
                comparisonBoundaries = arg2.Length;
            }
            else
            {
                comparisonBoundaries = arg1.Length;
            }

            comparisonMatchLocationIndex = 0;
            result = "";
            index = 0;

            // An empty argument skips the loop and gives ?NoMatch. The bound is the shorter
            // length, so the index never runs past either string.
            if (comparisonBoundaries > 0)
            {
                while (arg1[index] == arg2[index])
                {
                    result += arg1[index];
                    // An underscore at index 0 is not recorded, so names sharing only a leading
                    // underscore give ?NoMatch.
                    if ((arg1[index] == arg2[index]) && (arg1[index] == '_') && (index != 0))
                    {
                        comparisonMatchLocationIndex = index;
                    }
                    if (++index >= comparisonBoundaries)
                    {
                        break;
                    }
                }
                if (comparisonMatchLocationIndex != 0)
                {
                    // Remove cuts at the recorded underscore, dropping it and everything after it.
                    return result.Remove(comparisonMatchLocationIndex);
                }
            }

            return "?NoMatch";
        }
        
        // Summary:
        //     <para>Check child status</para>
        public bool checkChildStatus(int iterationNumber)
        {
            return this.map[iterationNumber].ChildStatus;
        }

        // Summary:
        //     <para>Check and Insert Parent Tree</para>
        public string checkAndInsertParentTree(int iterationNumber, string input)
        {
            // Returns null for an iterationNumber above mapSize-1, since no branch assigns result
            // there.
            string result = null;

            // A first entry that is a child opens its group with a tree line placed before input;
            // otherwise input is returned unchanged.
            if (iterationNumber == 0)
            {
                if (this.map[0].ChildStatus == false)
                    return input;

                result = "tree \"" + this.map[0].GroupName + "\"" + "\r\n" + input;
            }
            else
            {
                // Middle entries follow four rules. A non-child after a child closes the group
                // with tree.end before input. A child after a non-child opens its group. A child
                // after a child of the same group returns input unchanged. A child after a child
                // of a different group closes the old block and opens the new one.
                if (iterationNumber < (this.mapSize - 1))
                {
                    if (this.map[iterationNumber].ChildStatus == false)
                    {
                        if (this.map[iterationNumber - 1].ChildStatus == false)
                            return input;

                        result = "tree.end\r\n" + "\r\n" + input;
                    }
                    else if (this.map[iterationNumber].ChildStatus == true)
                    {
                        if (this.map[iterationNumber - 1].ChildStatus == false)
                        {
                            result = "tree \"" + this.map[iterationNumber].GroupName + "\"" + "\r\n" + input;
                        }
                        else
                        {
                            if(string.Compare(this.map[iterationNumber - 1].GroupName, this.map[iterationNumber].GroupName) == 0)
                                return input;

                            result = "tree.end\r\n" + "\r\n" + "tree \"" + this.map[iterationNumber].GroupName + "\"" + "\r\n" + input;
                        }
                    }
                }
                else if (iterationNumber == (this.mapSize - 1))
                {
                    if (this.map[iterationNumber].ChildStatus == false)
                    {
                        if (this.map[iterationNumber - 1].ChildStatus == false)
                            return input;

                        result = "tree.end\r\n" + "\r\n" + input;
                    }
                    else
                    {
                        result = input + "tree.end\r\n" + "\r\n";
                    }
                }
            }
            
            return result;
        }

        // Summary:
        //     <para>Check and Insert Parent Tree for Perfile</para>
        public string checkAndInsertParentTreeForPFile(int iterationNumber, string groupPrefix, string baseAddress, string componentName)
        {
            // Follows the same decision tree as checkAndInsertParentTree but builds the component
            // block itself: a tree named after componentName containing base
            // groupPrefix:baseAddress and %include componentName.ph. Children are nested four
            // spaces deeper inside a tree named after the group. Example: an ungrouped UART0 with
            // groupPrefix D and baseAddress 0x100 gives the lines tree "UART0", base D:0x100,
            // %include UART0.ph and tree.end, then a blank line.
            string result = null;

            if (iterationNumber == 0)
            {
                if (this.map[0].ChildStatus == false)
                {
                    result = "tree \"" + componentName + "\"" + "\r\n" + "    " + "base " + groupPrefix + ":" + baseAddress + "\r\n" + "    " + "%include " + componentName + ".ph" + "\r\n" + "tree.end" + "\r\n" + "\r\n";
                }
                else
                {
                    // Inside a group, the inner tree.end is followed by a single line break so the
                    // next sibling block follows directly.
                    result = "tree \"" + this.map[0].GroupName + "\"" + "\r\n" + "    " + "tree \"" + componentName + "\"" + "\r\n" + "        " + "base " + groupPrefix + ":" + baseAddress + "\r\n" + "        " + "%include " + componentName + ".ph" + "\r\n" + "    " + "tree.end" + "\r\n";
                }
            }
            else
            {
                if (iterationNumber < (this.mapSize - 1))
                {
                    if (this.map[iterationNumber].ChildStatus == false)
                    {
                        if (this.map[iterationNumber - 1].ChildStatus == false)
                        {
                            result = "tree \"" + componentName + "\"" + "\r\n" + "    " + "base " + groupPrefix + ":" + baseAddress + "\r\n" + "    " + "%include " + componentName + ".ph" + "\r\n" + "tree.end" + "\r\n" + "\r\n";
                        }
                        else
                        {
                            result = "tree.end\r\n" + "\r\n" + "tree \"" + componentName + "\"" + "\r\n" + "    " + "base " + groupPrefix +  ":" + baseAddress + "\r\n" + "    " + "%include " + componentName + ".ph" + "\r\n" + "tree.end" + "\r\n" + "\r\n";                                
                        }
                    }
                    else if (this.map[iterationNumber].ChildStatus == true)
                    {
                        if (this.map[iterationNumber - 1].ChildStatus == false)
                        {
                            result = "tree \"" + this.map[iterationNumber].GroupName + "\"" + "\r\n" + "    " + "tree \"" + componentName + "\"" + "\r\n" + "        " + "base " + groupPrefix + ":" + baseAddress + "\r\n" + "        " + "%include " + componentName + ".ph" + "\r\n" + "    " + "tree.end" + "\r\n";
                        }
                        else
                        {
                            // When the predecessor is in the same group, only the nested component
                            // block is emitted, since the earlier entry opened the group tree.
                            if(this.map[iterationNumber - 1].GroupName == this.map[iterationNumber].GroupName)
                            {
                                result = "    " + "tree \"" + componentName + "\"" + "\r\n" + "        " + "base " + groupPrefix + ":" + baseAddress + "\r\n" + "        " + "%include " + componentName + ".ph" + "\r\n" + "    " + "tree.end" + "\r\n";
                            }
                            else
                            {
                                result = "tree.end\r\n" + "\r\n" + "tree \"" + this.map[iterationNumber].GroupName + "\"" + "\r\n" + "    " + "tree \"" + componentName + "\"" + "\r\n" + "        " + "base " + groupPrefix + ":" + baseAddress + "\r\n" + "        " + "%include " + componentName + ".ph" + "\r\n" + "    " + "tree.end" + "\r\n";
                            }
                        }
                    }
                }
                else if (iterationNumber == (this.mapSize - 1))
                {
                    if (this.map[iterationNumber].ChildStatus == false)
                    {
                        // For the last entry the text ends at tree.end with no trailing line
                        // break, unlike the middle branches.
                        if (this.map[iterationNumber - 1].ChildStatus == false)
                        {
                            result = "tree \"" + componentName + "\"" + "\r\n" + "    " + "base " + groupPrefix + ":" + baseAddress + "\r\n" + "    " + "%include " + componentName + ".ph" + "\r\n" + "tree.end";
                        }
                        else
                        {
                            result = "tree.end\r\n" + "\r\n" + "tree \"" + componentName + "\"" + "\r\n" + "    " + "base " + groupPrefix + ":" + baseAddress + "\r\n" + "    " + "%include " + componentName + ".ph" + "\r\n" + "tree.end";
                        }
                    }
                    else
                    {
                        // A grouped last entry emits its nested block and then the tree.end that
                        // closes the group.
                        result = "    " + "tree \"" + componentName + "\"" + "\r\n" + "        " + "base " + groupPrefix + ":" + baseAddress + "\r\n" + "        " + "%include " + componentName + ".ph" + "\r\n" + "    " + "tree.end" + "\r\n" + "tree.end";
                    }
                }
            }
            
            return result;
        }

        // Summary:
        //     <para>Destructor</para>
        protected virtual void Dispose(bool managed)
        {
            if (managed)
            {
                this.DisposeManaged();
            }
        }
        
        // Summary:
        //     <para>Destructor</para>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
