/*
 * A generic doubly linked list that holds the parser's elements and passes disposal down from the
 * list to its nodes and on to their elements. Appends go to the tail, and deletion by index
 * handles the sole-node, head, tail and middle cases separately. Index lookups walk from a cursor
 * made of last_accessed_node and its node pointer. Disposing the list unlinks and disposes every
 * node. The closed subclasses at the end fix the element type for each kind of parsed item.
 */
using System;

namespace parser {
    /// <summary>
    /// Doubly linked list; element_count must always equal the number of nodes between first and
    /// last. Every change resets the access cursor to the head. The parser's lists are this list
    /// over their own element types (see the names at the end of this file).
    /// </summary>
    internal class SpiritAttributeList<T> : IDisposable {
        /// <summary>
        /// A node disposes its element only when the element implements IDisposable, so string and
        /// uint elements are simply dropped.
        /// </summary>
        public class LIST_NODE : IDisposable {
            public LIST_NODE next;
            public LIST_NODE previous;
            public T element;

            public LIST_NODE(T para_element) {
                next = null;
                previous = null;
                element = para_element;
            }

            protected virtual void Dispose(bool disposing) {
                if (disposing) {
                    IDisposable disposableElement = element as IDisposable;
                    if (disposableElement != null) {
                        disposableElement.Dispose();
                    }
                }
            }

            public void Dispose() {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        public int element_count;

        /// <summary>
        /// The index of the node that last_accessed_node_pointer refers to; it stays 0 on an empty
        /// list, where the pointer is null.
        /// </summary>
        public int last_accessed_node;

        public LIST_NODE last_accessed_node_pointer;

        public LIST_NODE first;

        public LIST_NODE last;

        public SpiritAttributeList() {
            element_count = 0;
            first = null;
            last = null;
            last_accessed_node = 0;
            // The pointer starts out null, but Element never dereferences it on an empty list
            // because its bounds check returns first.
            last_accessed_node_pointer = first;
        }

        /// <summary>
        /// Pops the head until element_count reaches 0, so it depends on the count matching the
        /// real number of nodes; a count larger than the chain would dereference null.
        /// </summary>
        private void RemoveAllElements() {
            while (true) {
                int num = element_count;
                if (num <= 0) {
                    break;
                }
                if (num == 1) {
                    IDisposable onlyNode = first;
                    if (onlyNode != null) {
                        onlyNode.Dispose();
                    }
                    last = null;
                    first = null;
                } else {
                    LIST_NODE next = first.next;
                    first = next;
                    // After first moves forward, next.previous is still the old head, so the node
                    // disposed here is the one just unlinked.
                    IDisposable removedNode = next.previous;
                    if (removedNode != null) {
                        removedNode.Dispose();
                    }
                    // Clears the back link so the new head no longer points at the disposed node.
                    first.previous = null;
                }
                element_count--;
                last_accessed_node = 0;
                last_accessed_node_pointer = first;
            }
        }

        /// <summary>
        /// Appends in constant time. For example, adding x to [a] sets x.previous to a, last to x
        /// and a.next to x.
        /// </summary>
        public void ElementAdd(T element) {
            LIST_NODE node = new LIST_NODE(element);
            element_count++;
            if (first == null) {
                last = node;
                first = node;
            } else {
                node.previous = last;
                last = node;
                node.previous.next = node;
            }
            last_accessed_node = 0;
            last_accessed_node_pointer = first;
        }

        /// <summary>
        /// Returns 1 after removing a node and 0 when idx is out of range, with the list left
        /// unchanged; in a three-element list, idx 3 returns 0.
        /// </summary>
        public int ElementDelete(int idx) {
            int num = element_count;
            if (idx < 0 || idx >= num) {
                return 0;
            }
            LIST_NODE node;
            if (num == 1) {
                IDisposable onlyNode = first;
                if (onlyNode != null) {
                    onlyNode.Dispose();
                }
                last = null;
                first = null;
            } else if (idx == 0 && num > 1) {
                LIST_NODE next = first.next;
                first = next;
                IDisposable removedNode = next.previous;
                if (removedNode != null) {
                    removedNode.Dispose();
                }
                first.previous = null;
            } else if (idx == num - 1) {
                LIST_NODE previous = last.previous;
                last = previous;
                IDisposable removedNode = previous.next;
                if (removedNode != null) {
                    removedNode.Dispose();
                }
                last.next = null;
            } else {
                // Here idx lies between 1 and count minus 2, so the node has both neighbours. For
                // idx 2 in [a,b,c,d], the walk goes a, b, c and then links b directly to d.
                node = first;
                if (idx != 0) {
                    do {
                        node = node.next;
                        idx--;
                    } while (idx != 0);
                }
                node.previous.next = node.next;
                node.next.previous = node.previous;
                if (node != null) {
                    ((IDisposable)node).Dispose();
                }
            }
            element_count--;
            last_accessed_node = 0;
            last_accessed_node_pointer = first;
            return 1;
        }

        /// <summary>
        /// Returns the element at idx, or the default value when idx is outside the list. Like
        /// LIST.Element, it walks from the last index read and leaves the cursor there.
        /// </summary>
        public T Element(int idx) {
            if (idx < 0 || idx >= element_count) {
                return default(T);
            }
            // Reads in ascending order cost one step each: with the cursor at 2, Element(5) moves
            // three nodes forward, and a later Element(0) walks five nodes back.
            while (last_accessed_node < idx) {
                last_accessed_node_pointer = last_accessed_node_pointer.next;
                last_accessed_node++;
            }
            while (last_accessed_node > idx) {
                last_accessed_node_pointer = last_accessed_node_pointer.previous;
                last_accessed_node--;
            }
            return last_accessed_node_pointer.element;
        }

        /// <summary>
        /// Dispose(false) releases nothing, because the nodes are managed objects.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                RemoveAllElements();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Each subclass only names the list for one element type and adds no behaviour of its own.
    /// </summary>
    internal class SpiritAttributeList : SpiritAttributeList<SpiritAttribute> { }
    internal class XmlContentList : SpiritAttributeList<XMLElement> { }
    internal class SpiritMemoryMapList : SpiritAttributeList<SpiritMemoryMap> { }
    internal class SpiritAddressBlockList : SpiritAttributeList<SpiritAddressBlock> { }
    internal class SpiritMemoryRemapList : SpiritAttributeList<SpiritMemoryRemap> { }
    internal class SpiritRegisterList : SpiritAttributeList<SpiritRegister> { }
    internal class SpiritFieldList : SpiritAttributeList<SpiritField> { }
    internal class SpiritValueList : SpiritAttributeList<SpiritValues> { }
    internal class SpiritDependiencesList : SpiritAttributeList<SpiritDependency> { }
    /// <summary>The raw spirit:dim texts of a register.</summary>
    internal class SpiritRegDimList : SpiritAttributeList<string> { }
    /// <summary>The compiled dims of a register, outermost first.</summary>
    internal class SpiritRegisterDimList : SpiritAttributeList<uint> { }
    internal class RegisterMatchList : SpiritAttributeList<RegisterMatch> { }
}
