using System;
using System.Runtime.InteropServices;

// The STL container routines that Module1 calls. A list is its head node and its size; a list node is its next and
// previous nodes, then its value. A tree is its head node and its size; a tree node is its left, parent and right
// nodes, its color and nil flag, then its value.
internal partial class Module1
{
    private static unsafe nint NewListHead(int valueSize)
    {
        // The head is zeroed and linked to itself, so an empty list has its next and previous
        // equal to its head.
        nint head = (nint)NativeMemory.AllocZeroed((nuint)(2 * sizeof(nint) + valueSize));
        *(nint*)head = head;
        *(nint*)(head + sizeof(nint)) = head;
        return head;
    }

    // Frees every node of the list but its head
    private static unsafe void FreeListNodes(nint head)
    {
        // The list is circular, so the walk stops at the head. The head is not freed, and it is
        // relinked so the list reads as empty. The size is left to the caller.
        for (nint node = *(nint*)head; node != head;)
        {
            nint next = *(nint*)node;
            NativeMemory.Free((void*)node);
            node = next;
        }
        *(nint*)head = head;
        *(nint*)(head + sizeof(nint)) = head;
    }

    // Frees the nodes of a subtree
    private static unsafe void EraseTree(nint root)
    {
        // The loop stops at a node with the nil flag, the byte after the color. It recurses only
        // into right subtrees and loops down the left, so stack depth follows the right-hand
        // paths.
        while (*((byte*)root + 3 * sizeof(nint) + 1) == 0)
        {
            EraseTree(*(nint*)(root + 2 * sizeof(nint)));
            nint left = *(nint*)root;
            NativeMemory.Free((void*)root);
            root = left;
        }
    }

    // The sentinel heads of the lists
    internal static unsafe void AllocateListHead(std.mi* h)
    {
        *(nint*)h = NewListHead(sizeof(nint));
    }

    internal static unsafe void AllocateListHead(std.axt* self)
    {
        *(nint*)self = NewListHead(sizeof(nint));
    }

    internal static unsafe void AllocateListHead(std.azy* self)
    {
        *(nint*)self = NewListHead(136);
    }

    internal static unsafe void TidyList(std.azy* self)
    {
        nint head = *(nint*)self;
        FreeListNodes(head);
        NativeMemory.Free((void*)head);
    }


    internal static unsafe void FreeNonHeadNodes(std.xs* allocator, int head)
    {
        FreeListNodes(head);
    }

    internal static unsafe void FreeNonHeadNodes(std.aoh* allocator, std.aol* head)
    {
        FreeListNodes((nint)head);
    }

    internal static unsafe void FreeNonHeadNodes(std.bne* allocator, std.bdk* head)
    {
        FreeListNodes((nint)head);
    }

    internal static unsafe void _Free_list(std.HighTimePairListVal* h)
    {
        // The size, one pointer into the list, is reset here because FreeListNodes leaves it.
        FreeListNodes(*(nint*)h);
        *(nint*)((byte*)h + sizeof(nint)) = 0;
    }

    /// <summary>
    /// Appends a node with each value of the other list to the end of the list
    /// </summary>
    internal static unsafe void AppendList(TAttachEntityList* h, TAttachEntityList* ListToAdd)
    {
        nint head = *(nint*)h;
        nint otherHead = *(nint*)ListToAdd;
        for (nint node = *(nint*)otherHead; node != otherHead; node = *(nint*)node)
        {
            // Each copy goes before the head, after the current last node. Only the pointer-sized
            // value is copied, so both lists hold the same values.
            nint last = *(nint*)(head + sizeof(nint));
            nint copy = (nint)NativeMemory.Alloc((nuint)(3 * sizeof(nint)));
            *(nint*)copy = head;
            *(nint*)(copy + sizeof(nint)) = last;
            *(nint*)(copy + 2 * sizeof(nint)) = *(nint*)(node + 2 * sizeof(nint));
            *(nint*)last = copy;
            *(nint*)(head + sizeof(nint)) = copy;
            *(nint*)((byte*)h + sizeof(nint)) += 1;
        }
    }

    // The sentinel head of a tree: its own left, parent and right, black and nil
    internal static unsafe std.bkd* BuyTreeHeadNode(std.bew* allocator)
    {
        nint head = (nint)NativeMemory.AllocZeroed((nuint)(4 * sizeof(nint) + 28));
        *(nint*)head = head;
        *(nint*)(head + sizeof(nint)) = head;
        *(nint*)(head + 2 * sizeof(nint)) = head;
        *((byte*)head + 3 * sizeof(nint)) = 1;
        *((byte*)head + 3 * sizeof(nint) + 1) = 1;
        return (std.bkd*)head;
    }

    // Erase the nodes of the tree under its head
    internal static unsafe void FreeNonHeadNodes(std.xv* allocator, std.ok* head)
    {
        // The root of the tree is the head's parent.
        EraseTree(*(nint*)((nint)head + sizeof(nint)));
    }

    internal static unsafe void EraseSubtree(std.NetworkConfigAllocator* allocator, int head)
    {
        EraseTree(*(nint*)(head + sizeof(nint)));
    }

    /// <summary>
    /// Moves the tree iterator to the next node in order
    /// </summary>
    internal static unsafe void _Inc(std.AttachEntityConstIterator* h)
    {
        nint node = *(nint*)h;
        nint right = *(nint*)(node + 2 * sizeof(nint));
        // When the right child is not nil, the next node is the leftmost node of the right
        // subtree.
        if (*((byte*)right + 3 * sizeof(nint) + 1) == 0)
        {
            node = right;
            while (*((byte*)*(nint*)node + 3 * sizeof(nint) + 1) == 0)
            {
                node = *(nint*)node;
            }
        }
        else
        {
            nint parent;
            // It climbs while the node is its parent's right child. Past the last node this
            // reaches the head, whose nil flag is set, and the iterator ends there.
            while (*((byte*)(parent = *(nint*)(node + sizeof(nint))) + 3 * sizeof(nint) + 1) == 0 && node == *(nint*)(parent + 2 * sizeof(nint)))
            {
                node = parent;
            }
            node = parent;
        }
        *(nint*)h = node;
    }

    /// <summary>
    /// Assigns the other vector of certificate usages: its first, last and end pointers
    /// </summary>
    internal static unsafe void CopyAssignVector(std.axv* h, std.axv* _Right)
    {
        nint* vector = (nint*)h;
        nint* other = (nint*)_Right;
        if (vector == other)
        {
            return;
        }
        nuint bytes = (nuint)(other[1] - other[0]);
        NativeMemory.Free((void*)vector[0]);
        vector[0] = (nint)NativeMemory.Alloc(bytes);
        Buffer.MemoryCopy((void*)other[0], (void*)vector[0], bytes, bytes);
        vector[1] = vector[0] + (nint)bytes;
        // After assignment, the capacity equals the size.
        vector[2] = vector[1];
    }

    // std::function: its implementation (at 36) is freed, unless it is stored in the function itself
    internal static unsafe void TidyFunction(void* function)
    {
        nint* impl = (nint*)((byte*)function + 36);
        if (*impl != 0)
        {
            // An implementation stored at the function's own address sits inside it and is not
            // freed. The pointer is cleared in both cases.
            if (*impl != (nint)function)
            {
                NativeMemory.Free((void*)*impl);
            }
            *impl = 0;
        }
    }





    // The scalar deleting destructor of a facet: flag 1 frees it
    internal static unsafe void _Id_cnt(std.TimePutFacet* h, uint _Flags)
    {
        // Without flag 1, nothing is freed.
        if ((_Flags & 1u) != 0u)
        {
            NativeMemory.Free(h);
        }
    }
}
