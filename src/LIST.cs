using System;

/// <summary>
/// Doubly linked list of strings, with first and last ends and a cached read position that lets
/// Element step from the last index read instead of from the head.
/// </summary>
public class LIST : IDisposable
{
    public int element_count;
    public int last_accessed_node;
    public LIST_NODE last_accessed_node_pointer;
    public LIST_NODE first;
    public LIST_NODE last;

    /// <summary>
    /// ElementAdd checks this flag, not first, to decide whether the list is empty. Every path that
    /// removes the sole element sets it back to true.
    /// </summary>
    public bool firstIsNull;
    public bool lastIsNull;

    public LIST()
    {
        element_count = 0;

        firstIsNull = true;
        lastIsNull = true;

        last_accessed_node = 0;
        last_accessed_node_pointer = first;
    }

    public class LIST_NODE : IDisposable
    {
        public LIST_NODE next;
        public LIST_NODE previous;
        public bool nextIsNull;
        public bool previousIsNull;
        public string element;

        public LIST_NODE(string para_element)
        {
            nextIsNull = true;
            previousIsNull = true;
            element = para_element;
        }

        //include the Dispose methods
        #region IDisposable Members

        private void add_elementnode_list()
        {
            //do nothing

        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                //finalizers


            }
        }//end_dispose

        //cleanup
        public void Dispose()
        {
            this.Dispose(true);
            //don't use finalizers
            GC.SuppressFinalize(this);
        }
        #endregion
    }//end_LIST_NODE

    /// <summary>
    /// Removes nodes from the front until element_count reaches 0, resetting the cursor on each
    /// pass.
    /// </summary>
    private void remove_element_list()
    {
        while (element_count > 0)
        {
            if (element_count == 1)
            {
                if (first != null) first.Dispose();
                firstIsNull = true;
            }
            else if (element_count > 1)
            {

                // first moves to the second node before the old head is disposed. previousIsNull
                // then marks the new head.
                LIST_NODE next = first.next;
                first = next;
                LIST_NODE removedNode = next.previous;
                if (removedNode != null) removedNode.Dispose();
                first.previousIsNull = true;


            }
            else if ((element_count - 1) == (0))
            {

                LIST_NODE previous = last.previous;
                last = previous;
                LIST_NODE removedNode = previous.next;
                if (removedNode != null) removedNode.Dispose();
                last.nextIsNull = true;

            }
            else //remove in the middle
            {
                LIST_NODE temp = this.first;

                temp.previous.next = temp.next;
                temp.next.previous = temp.previous;
                if (temp != null) temp.Dispose();

            }

            element_count--;
            //adjust access node
            last_accessed_node = 0;
            last_accessed_node_pointer = first;
        }//end_while

    }//end_remove_element_list


    public void ElementAdd(string element)
    {
        LIST_NODE add_node = new LIST_NODE(element);
        ++element_count;
        if (firstIsNull == true)
        {
            last = add_node; first = add_node;
            firstIsNull = false; lastIsNull = false;

        } //only if the first element is empty
        else
        {
            // The new node takes the old tail as previous before last moves, so
            // add_node.previous.next links the old tail forward.
            add_node.previous = last;
            last = add_node;
            add_node.previous.next = add_node;

        }
        //adjust access node
        last_accessed_node = 0;
        // Every add or delete resets the cursor to index 0 and first. This keeps the index and the
        // pointer in step after the links change.
        last_accessed_node_pointer = first;
    }//end_ElementAdd

    /// <summary>
    /// Deletes index count - 1. For example, with 3 elements it deletes index 2. Returns 0 on an
    /// empty list, otherwise the result of ElementDelete.
    /// </summary>
    public int ElementDeleteLast()
    {
        int last_element = element_count;
        if (last_element == 0)
            return 0;
        else
            return ElementDelete(--last_element);

    }//end_ElementDeleteLast

    /// <summary>
    /// Returns 1 when a node was unlinked and 0 when idx is not below the count.
    /// </summary>
    public int ElementDelete(int idx)
    {
        //start removing element from the list			
        if (idx < element_count)
        {
            // Only the flag is changed here. first and last still point at the disposed node until
            // the next ElementAdd replaces both, because firstIsNull is true.
            if (element_count == 1)
            {
                if (first != null) first.Dispose();
                firstIsNull = true;
            }
            else if (idx == 0 && element_count > 1)
            {
                //first node
                LIST_NODE next = first.next;
                first = next;
                LIST_NODE removedNode = next.previous;
                if (removedNode != null) removedNode.Dispose();
                first.previousIsNull = true;
            }
            else if (idx == (element_count - 1)) //last node
            {

                LIST_NODE previous = last.previous;
                last = previous;
                LIST_NODE removedNode = previous.next;
                if (removedNode != null) removedNode.Dispose();
                last.nextIsNull = true;

            }
            else //last but certainly not least, remove in the middle
            {
                LIST_NODE temp = this.first;

                // A middle removal walks idx steps from first and does not use the read cursor.
                for (int i = 0; i < idx; i++)
                    temp = temp.next;

                temp.previous.next = temp.next;
                temp.next.previous = temp.previous;
                if (temp != null) temp.Dispose();

            }

            element_count--;
            //adjust access list
            last_accessed_node = 0;
            last_accessed_node_pointer = first;
            return 1;
        }
        else
            return 0;
    }//end_ElementDelete(int idx)


    public string ElementLast()
    {
        int last_element = element_count;
        if (last_element == 0)
            return string.Empty;
        else
            return Element(--last_element);
    }//end_ElementLast

    public string Element(int idx)
    {
        int last_element = element_count;
        int accessed_node;

        // An empty list or an idx at or past the count gives string.Empty rather than an error, so
        // a stored empty string looks the same as a miss.
        if (last_element == 0)
            return string.Empty;

        if (idx >= last_element)
            return string.Empty;

        // Element walks from the cached index toward idx and moves the cursor at each step, so the
        // next read starts there. Example: after reading index 5, reading 7 takes two steps
        // forward and reading 3 takes two steps back.
        accessed_node = this.last_accessed_node;

        if (idx > accessed_node) //then move to next node						
        {
            if (accessed_node != idx)
            {
                int moves_to_go = accessed_node;
                LIST_NODE ln = last_accessed_node_pointer;

                do
                {
                    ln = ln.next;
                    last_accessed_node_pointer = ln;
                    ++moves_to_go;
                    last_accessed_node = moves_to_go;
                }
                while (last_accessed_node != idx);
            }
            //end_if
            return last_accessed_node_pointer.element;
        }
        else if (idx < accessed_node) //move to prev node
        {
            if (accessed_node != idx)
            {
                int moves_to_go = accessed_node;
                LIST_NODE ln = last_accessed_node_pointer;

                do
                {
                    ln = ln.previous;
                    last_accessed_node_pointer = ln;
                    --moves_to_go;
                    last_accessed_node = moves_to_go;
                }
                while (last_accessed_node != idx);
            }//end_if
            return last_accessed_node_pointer.element;
        }
        else  //access = idx
        {
            return last_accessed_node_pointer.element;
        }

    }//end_Element(int idx)

    #region IDisposable Members

    // Implement IDisposable.
    // Do not make this method virtual.
    // A derived class should not be able to override this method.
    public void Dispose()
    {
        Dispose(true);
        // This object will be cleaned up by the Dispose method.
        // Therefore, you should call GC.SupressFinalize to
        // take this object off the finalization queue
        // and prevent finalization code for this object
        // from executing a second time.
        GC.SuppressFinalize(this);
    }

    // Dispose(bool disposing) executes in two distinct scenarios.
    // If disposing equals true, the method has been called directly
    // or indirectly by a user's code. Managed and unmanaged resources
    // can be disposed.
    // If disposing equals false, the method has been called by the
    // runtime from inside the finalizer and you should not reference
    // other objects. Only unmanaged resources can be disposed.
    protected virtual void Dispose(bool disposing)
    {
        // Disposing the list empties it through remove_element_list.
        if (disposing)
        {
            // Call the implementation that's shared between the two disposal mechanisms
            remove_element_list();
        }

        else
        {
            // If disposing equals false, the method has been called by the
            // runtime from inside the finalizer and you should not reference
            // other objects. Only unmanaged resources can be disposed.
        }


    }

    #endregion
}//end_whole_list
