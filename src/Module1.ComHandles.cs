/*
 * Holds low-level helpers that read and write native 32-bit object layouts directly through
 * pointer offsets: COM interface holders, VARIANT values, growable element and string arrays, and
 * buffers that keep a small inline area at offset 4 behind a pointer at offset 0. Most holder
 * helpers either read the 32-bit pointer stored at offset 0 or return the address of that field so
 * a call can fill it in. The array helpers keep a data pointer and a count at fixed offsets, and
 * every index check compares against that count before computing data + index * 4. The buffer
 * helpers must be used as a set: Reserve chooses inline or heap storage, and FreeIfAllocated
 * releases only heap storage. A few functions map reference-type codes between two enum schemes
 * and pass document events to PwIntegrationProvider.
 */
using System;
internal partial class Module1
{
    /// <summary>
    /// Builds a node in place at _Ptr by calling fgj with _Val, and calls delete on that memory
    /// only if fgj throws. A null _Ptr skips construction but still counts as success, so nothing
    /// is deleted.
    /// </summary>
    internal static unsafe void CopyNodeWithCleanup(std.LocaleSlot92* self, std.NodeValue* _Ptr, std.NodeValue* _Val)
    {
        std.NodeValue* target;
        void* memory = (void*)_Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                fgj(_Ptr, _Val);
            }
            // This is reached only when fgj returns normally. Setting the flag here is what stops
            // the finally block from releasing memory that now holds a built node.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, memory);
            }
        }
    }
    
    /// <summary>
    /// Returns the first argument unchanged and ignores the second.
    /// </summary>
    internal static unsafe std.NodeIteratorW* ReturnFirstPointer(std.NodeIteratorW* self, std.LocaleSlot92* other)
    {
        return self;
    }
    
    internal static unsafe uint GetMaxNodeCount(std.LocaleSlot92* self)
    {
        return 21474836u;
    }
    
    /// <summary>
    /// Empty body, so destroying a node through this hook leaves its memory and contents as they
    /// are.
    /// </summary>
    internal static unsafe void NoOpDestroyNode(std.ListHandle* self, std.TreeNodeBase._Node* _Ptr)
    {
    }
    
    /// <summary>
    /// Copies the 32-bit pointer value stored at _Val into the slot at _Ptr. A null destination
    /// writes nothing.
    /// </summary>
    internal static unsafe void AssignNodePointer(std.ListIteratorHandle* self, 
            std.TreeNodeBase._Node** _Ptr, std.TreeNodeBase._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int *)_Ptr = *(int *)_Val;
        }
    }
    
    /// <summary>
    /// Returns 1 when the 32-bit count at offset 12 is zero and 0 otherwise. The next two functions
    /// apply the same test to their own table types.
    /// </summary>
    internal static unsafe int IsSlotEmptyW(SlotTableW* self)
    {
        return *(int *)((nint)self + 12) == 0 ? 1 : 0;
    }
    
    internal static unsafe int IsSlotEmptyX(SlotTableX* self)
    {
        return *(int *)((nint)self + 12) == 0 ? 1 : 0;
    }
    
    internal static unsafe int IsSlotEmptyY(HyMap* self)
    {
        return *(int *)((nint)self + 12) == 0 ? 1 : 0;
    }
    
    internal static unsafe std.NodeIterator* ReturnFirstIterator(std.NodeIterator* self, std.LocaleSlot92* other)
    {
        return self;
    }
    
    internal static unsafe std.NodeAllocator* ReturnFirstHandle(std.NodeAllocator* self, std.LocaleSlot92* other)
    {
        return self;
    }
    
    internal static unsafe std.ListIteratorHandle* ReturnFirstMap(std.ListIteratorHandle* self, std.LocaleSlot28* other)
    {
        return self;
    }
    
    internal static unsafe std.ListHandle* ReturnFirstList(std.ListHandle* self, std.LocaleSlot28* other)
    {
        return self;
    }
    
    /// <summary>
    /// Finds the int slot for key through efy and overwrites it with newValue. The slot pointer
    /// from efy is written without a null check.
    /// </summary>
    internal static unsafe void SetCacheDocumentValue(SlotTableX* self,
            wpsWOdm_CacheDocumentKey_stc * key, int newValue)
    {
        int * slot;
        slot = efy(self, key);
        *slot = newValue;
    }
    
    /// <summary>
    /// Same pattern as SetCacheDocumentValue, but the GUID-keyed table is looked up through egg.
    /// </summary>
    internal static unsafe void SetGuidSlotValue(SlotTableW* self,
            _GUID * key, int newValue)
    {
        int * slot;
        slot = egg(self, key);
        *slot = newValue;
    }
    
    /// <summary>
    /// Thin wrapper over the CRT _localtime64, which converts a 64-bit time_t into broken-down
    /// local time.
    /// </summary>
    internal static unsafe tm* ToLocalTime(Int64 * _Time)
    {
        return _localtime64(_Time);
    }
    
    /// <summary>
    /// Thin wrapper over the CRT _time64. It returns the current time, and also stores it at _Time
    /// when that pointer is non-null.
    /// </summary>
    internal static unsafe Int64 GetCurrentTime64(Int64 * _Time)
    {
        return _time64(_Time);
    }
    
    internal static unsafe bool AreSameIndex(std.IndexKey* self, std.IndexKey* _Right)
    {
        return *(int *)((nint)self + 4) != *(int *)((nint)_Right + 4);
    }
    
    /// <summary>
    /// Clears the 32-bit pointer field and ignores nNull, so the handle starts out empty.
    /// </summary>
    internal static unsafe ATL.BufferHandle* InitHandleWithValue(ATL.BufferHandle* self, int nNull)
    {
        *(int *)self = 0;
        return self;
    }

    internal static unsafe ATL.ZeroHandle* ZeroHandleA(ATL.ZeroHandle* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    /// <summary>
    /// Reads the interface pointer stored as a 32-bit value at offset 0. GetTypeHandleEa reads the
    /// same field but returns it as the holder's target type.
    /// </summary>
    internal static unsafe IParseDisplayName* GetParseNameHandle(ATL.ParseNameHolder* self)
    {
        return (IParseDisplayName*)(*(int *)self);
    }
    
    internal static unsafe ATL.ParseNameTarget* GetTypeHandleEa(ATL.ParseNameHolder* self)
    {
        return (ATL.ParseNameTarget*)(*(int *)self);
    }
    
    internal static unsafe ATL.ZeroHandleB* ZeroHandleB(ATL.ZeroHandleB* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    internal static unsafe IOleContainer* GetContainerHandle(ATL.ContainerHolder* self)
    {
        return (IOleContainer*)(*(int *)self);
    }
    
    internal static unsafe ATL.ContainerTarget* GetTypeHandleEb(ATL.ContainerHolder* self)
    {
        return (ATL.ContainerTarget*)(*(int *)self);
    }
    
    internal static unsafe ATL.ZeroHandleC* ZeroHandleC(ATL.ZeroHandleC* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    internal static unsafe IOleItemContainer* GetItemContainerHandle(ATL.ItemContainerHolder* self)
    {
        return (IOleItemContainer*)(*(int *)self);
    }
    
    internal static unsafe ATL.ItemContainerTarget* GetTypeHandleEc(ATL.ItemContainerHolder* self)
    {
        return (ATL.ItemContainerTarget*)(*(int *)self);
    }
    
    internal static unsafe ATL.ZeroHandleD* ZeroHandleD(ATL.ZeroHandleD* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    internal static unsafe IOleObject* GetObjectHandle(ATL.ObjectHolder* self)
    {
        return (IOleObject*)(*(int *)self);
    }
    
    internal static unsafe ATL.ObjectTarget* GetTypeHandleEd(ATL.ObjectHolder* self)
    {
        return (ATL.ObjectTarget*)(*(int *)self);
    }
    
    internal static unsafe ATL.ZeroHandleE* ZeroHandleE(ATL.ZeroHandleE* self)
    {
        *(int *)self = 0;
        return self;
    }

    internal static unsafe IDataObject* GetDataObjectHandle(ATL.DataObjectHolder* self)
    {
        return (IDataObject*)(*(int *)self);
    }
    
    internal static unsafe ATL.DataObjectTarget* GetTypeHandleEe(ATL.DataObjectHolder* self)
    {
        return (ATL.DataObjectTarget*)(*(int *)self);
    }
    
    internal static unsafe ATL.ZeroHandleF* ZeroHandleF(ATL.ZeroHandleF* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    internal static unsafe IRunnableObject* GetRunnableHandle(ATL.RunnableHolder* self)
    {
        return (IRunnableObject*)(*(int *)self);
    }
    
    internal static unsafe ATL.RunnableTarget* GetTypeHandleEf(ATL.RunnableHolder* self)
    {
        return (ATL.RunnableTarget*)(*(int *)self);
    }
    
    internal static unsafe ATL.ZeroHandleG* ZeroHandleG(ATL.ZeroHandleG* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    /// <summary>
    /// Returns the address of the stored pointer, not its value, so an out-parameter call can write
    /// a new interface into the holder.
    /// </summary>
    internal static unsafe IOleAdviseHolder** AsAdviseHolderPointer(ATL.AdviseHolderHandle* self)
    {
        return (IOleAdviseHolder**)self;
    }
    
    internal static unsafe ATL.AdviseHolderTarget* GetTypeHandleEg(ATL.AdviseHolderHandle* self)
    {
        return (ATL.AdviseHolderTarget*)(*(int *)self);
    }
    
    internal static unsafe ATL.ZeroHandleH* ZeroHandleH(ATL.ZeroHandleH* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    internal static unsafe IDataAdviseHolder** AsDataAdvisePointer(ATL.DataAdviseHolderHandle* self)
    {
        return (IDataAdviseHolder**)self;
    }
    
    internal static unsafe ATL.DataAdviseHolderTarget* GetTypeHandleEh(ATL.DataAdviseHolderHandle* self)
    {
        return (ATL.DataAdviseHolderTarget*)(*(int *)self);
    }
    
    internal static unsafe ATL.ZeroHandleTo* ZeroHandleTo(ATL.ZeroHandleTo* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    internal static unsafe IBindCtx* GetBindContextHandle(ATL.BindContextHolder* self)
    {
        return (IBindCtx*)(*(int *)self);
    }
    
    internal static unsafe IBindCtx** AsBindContextPointer(ATL.BindContextHolder* self)
    {
        return (IBindCtx**)self;
    }
    
    /// <summary>
    /// ElementList keeps its data pointer at offset 4 and its element count at offset 8, and every
    /// 4-byte element is one ATL.HandleValue4.
    /// </summary>
    internal static unsafe int GetCount(ElementList* self)
    {
        return *(int *)((nint)self + 8);
    }
    
    /// <summary>
    /// Appends one element and returns its index, which is the count before the append. A negative
    /// count throws before any change is made.
    /// </summary>
    internal static unsafe int AppendElement(ElementList* self, ATL.HandleValue4* newElement)
    {
        int index;
        index = *(int *)((nint)self + 8);
        if (index < 0)
        {
            AfxThrowInvalidArgException();
        }
        // ejh is called with the new count, count + 1, and -1, before the element is written. The
        // data pointer at offset 4 is read only after ejh returns.
        ejh(self, index + 1, -1);
        // Stores the element at data + index * 4. For example, with 3 elements it writes 12 bytes
        // past the start of the data.
        eyh((ATL.HandleValue4*)((index * 4) + *(int *)((nint)self + 4)), newElement);
        return index;
    }

    /// <summary>
    /// Makes self hold the same elements as src. Copying an array onto itself does nothing, which
    /// avoids calling ejh on the list it is about to read.
    /// </summary>
    internal static unsafe void CopyElements(ElementList* self, ElementList* src)
    {
        if ((nint)self != (nint)src)
        {
            // ejh receives src's count before either data pointer is read, so target refers to
            // self's storage as it stands after that call.
            ejh(self, *(int *)((nint)src + 8), -1);
            ATL.HandleValue4* target;
            ATL.HandleValue4* source;
            int remaining;
            remaining = *(int *)((nint)src + 8);
            source = (ATL.HandleValue4*)(*(int *)((nint)src + 4));
            target = (ATL.HandleValue4*)(*(int *)((nint)self + 4));
            if (remaining != 0)
            {
                // A non-empty copy needs both data pointers. If either is null, the
                // invalid-argument exception is raised and nothing is copied.
                if (target == null || source == null)
                {
                    AfxThrowInvalidArgException();
                }
                // Walks both arrays in 4-byte steps and copies each element through eyh, src[i]
                // into self[i], until remaining reaches zero.
                do
                {
                    remaining = remaining - 1;
                    ATL.HandleValue4* current;
                    current = target;
                    target = (ATL.HandleValue4*)((nint)target + 4);
                    eyh(current, source);
                    source = (ATL.HandleValue4*)((nint)source + 4);
                }
                while (remaining != 0);
            }
        }
    }
    
    /// <summary>
    /// Returns a pointer to element nIndex when 0 &lt;= nIndex &lt; count. Any other index throws
    /// the invalid-argument exception, so the null return is not reached in normal flow.
    /// </summary>
    internal static unsafe ATL.HandleValue4* GetElementAt(ElementList* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int *)((nint)self + 8))
        {
            return (ATL.HandleValue4*)((nIndex * 4) + *(int *)((nint)self + 4));
        }
        AfxThrowInvalidArgException();
        return null;
    }
    
    internal static unsafe bool IsSameDispatch(ATL.DispatchHolder* self, IDispatch * pT)
    {
        return *(int *)self != (nint)pT;
    }
    
    /// <summary>
    /// Identity conversion: the same wide-character pointer is returned unchanged. FromOleString
    /// below does the same.
    /// </summary>
    internal static unsafe char * ToOleString(char * lp)
    {
        return lp;
    }
    
    /// <summary>
    /// Replaces the variant's contents with a newly allocated BSTR copy of lpszSrc. The old
    /// contents are released through VariantClear first, so the value they held is not leaked.
    /// </summary>
    internal static unsafe ATL.CComVariant * SetVariantString(ATL.CComVariant * self,
        char * lpszSrc)
    {
        VariantClear((tagVARIANT *)self);
        *(short *)self = 8;
        char * text;
        text = SysAllocString(lpszSrc);
        *(int *)((nint)self + 8) = (int)text;
        // A null result from SysAllocString with a non-null source means the copy failed. The
        // variant is then set to VT_ERROR (10) carrying that error code, and the same code is
        // passed to czb. A null source simply leaves a VT_BSTR holding null.
        if (text == null && lpszSrc != null)
        {
            *(short *)self = 10;
            *(int *)((nint)self + 8) = -2147024882;
            czb(-2147024882);
        }
        return self;
    }
    
    internal static unsafe bool IsSameUnknown(ATL.UnknownHolder* self, IUnknown * pT)
    {
        return *(int *)self == (nint)pT;
    }
    
    /// <summary>
    /// Stores a VARIANT_BOOL (type 11) whose value is -1 for true and 0 for false.
    /// </summary>
    internal static unsafe ATL.CComVariant * SetVariantBool(ATL.CComVariant * self, bool bSrc)
    {
        *(short *)self = 11;
        int value;
        value = -1;
        if (!bSrc)
        {
            // For false, ~(-1) gives 0. For true the value stays -1, which is all bits set in the
            // 16-bit field at offset 8.
            value = ~value;
        }
        short boolValue;
        boolValue = (short) value;
        *(short *)((nint)self + 8) = boolValue;
        return self;
    }
    
    /// <summary>
    /// Returns false when the two variants count as equal, and true otherwise.
    /// </summary>
    internal static unsafe bool IsVariantDifferent(ATL.CComVariant * self, tagVARIANT * varSrc)
    {
        ushort leftType;
        leftType = *(ushort *)self;
        // Two VT_NULL (type 1) values are treated as equal here without calling VarCmp.
        if (leftType == 1 && *(ushort *)varSrc == 1)
        {
            return false;
        }
        // The values are compared only when the type codes match, and a VarCmp result of 1
        // (VARCMP_EQ) means equal. Variants of different types are always reported as different,
        // even when their values would compare equal.
        if (leftType == *(ushort *)varSrc && VarCmp((tagVARIANT *)self, varSrc, 1024u, 0u) == 1)
        {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Releases whatever the variant holds through VariantClear. InitVariant below instead sets up
    /// an empty variant without releasing anything, so it belongs on fresh memory.
    /// </summary>
    internal static unsafe void ClearVariant(ATL.CComVariant * self)
    {
        VariantClear((tagVARIANT *)self);
    }
    
    internal static unsafe ATL.CComVariant * InitVariant(ATL.CComVariant * self)
    {
        VariantInit((tagVARIANT *)self);
        return self;
    }
    
    internal static unsafe ATL.DispatchTarget* GetDispatchHandle(ATL.DispatchHolder* self)
    {
        return (ATL.DispatchTarget*)(*(int *)self);
    }
    
    internal static unsafe IDispatch * GetDispatchPointer(ATL.DispatchHolder* self)
    {
        return (IDispatch*)(*(int *)self);
    }

    internal static unsafe IUnknown * GetUnknownPointer(ATL.UnknownHolder* self)
    {
        return (IUnknown*)(*(int *)self);
    }
    
    internal static unsafe IUnknown ** AsUnknownPointer(ATL.UnknownHolder* self)
    {
        return ((IUnknown **)self);
    }
    
    internal static unsafe ATL.MallocTarget* GetMallocHandle(ATL.MallocHolder* self)
    {
        return (ATL.MallocTarget*)(*(int *)self);
    }
    
    internal static unsafe IMalloc ** AsMallocPointer(ATL.MallocHolder* self)
    {
        return ((IMalloc **)self);
    }
    
    internal static unsafe ATL.ZeroHandleBp* ZeroHandleBp(ATL.ZeroHandleBp* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    internal static unsafe char * FromOleString(char * lp)
    {
        return lp;
    }
    
    internal static unsafe ATL.BufferHandle* ZeroHandleBo(ATL.BufferHandle* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    /// <summary>
    /// Serializes the element array in either direction. Bit 0 of the archive's int field at offset
    /// 24 picks the branch.
    /// </summary>
    internal static unsafe void SerializeElements(ElementList* self, CArchive * archive)
    {
        if (((*(int *)((nint)archive + 24) & 1) == 0))
        {
            // With the bit clear, the current count is passed to ezc.
            ezc(archive, (uint)(*(int *)((nint)self + 8)));
        }
        else
        {
            uint count;
            // With the bit set, a count is read back through ezb and passed to ejh, so the array
            // has that many slots before eze runs.
            count = ezb(archive);
            ejh(self, (int)count, -1);
        }
        // Both branches end by passing the data pointer and count to eze. In the read branch these
        // are the values after ejh has resized the array.
        eze(archive, (ATL.HandleValue4*)(*(int *)((nint)self + 4)), *(int *)((nint)self + 8));
    }
    
    internal static unsafe void NoOpException(CException * self)
    {
    }

    /// <summary>
    /// Only the HandleValue4 field at offset 4 is released. Nothing else in the folder id is
    /// touched here.
    /// </summary>
    internal static unsafe void ReleaseFolderId(wpsWOdm_FolderId_class * self)
    {
        DestroyHandleValue((ATL.HandleValue4*)((nint)self + 4));
    }
    
    internal static unsafe void ReleaseUtilsHandle(Bentley.ProjectWise.Utils.UtilsHandleG* self)
    {
        fgy((Bentley.ProjectWise.Utils.UtilsHandleU*)self);
    }
    
    /// <summary>
    /// Writes the single pointer value *_Val into _Count consecutive slots starting at _Ptr, and
    /// returns the address just past the last one.
    /// </summary>
    internal static unsafe char** CopyPointers(std.PointerBuffer* self, 
            char** _Ptr, uint _Count, char** _Val)
    {
        char** current;
        uint remaining;
        remaining = _Count;
        current = _Ptr;
        if ((0u < _Count))
        {
            do
            {
                *(int *)current = *(int *)_Val;
                remaining = remaining - 1u;
                current = (char**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
        // The return value is computed from _Count, not from the loop pointer. With _Count = 3 it
        // is _Ptr + 12 bytes, and with 0 it is _Ptr itself.
        return (char**)((int)(_Count * 4u) + (nint)_Ptr);
    }
    
    internal static unsafe void NoOpUp(std.PointerBufferHandle* self)
    {
    }
    
    internal static unsafe std.ScopedBuffer28* GetOcHandle(std.OcHandle* self)
    {
        return (std.ScopedBuffer28*)(*(int *)self);
    }
    
    /// <summary>
    /// Releases the block through delete and ignores the element count.
    /// </summary>
    internal static unsafe void DeallocatePointers(std.LocaleSlot96* self, char** _Ptr, uint unusedCount)
    {
        delete((void*)_Ptr);
    }
    
    /// <summary>
    /// Copies the pointers in [_First, _Last) to _Ptr and returns the end of the destination range.
    /// memmove_s is used, so the two ranges may overlap.
    /// </summary>
    internal static unsafe char** MoveRangeForward(std.PointerBuffer* self, 
            char** _First, char** _Last, 
            char** _Ptr)
    {
        int byteCount;
        uint count;
        // The element count is the byte distance divided by 4. Two pointers 12 bytes apart give 3
        // elements and a 12-byte copy.
        count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        byteCount = (int) count * 4;
        nint end;
        end = byteCount + (nint)_Ptr;
        if (count > 0u)
        {
            memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return ((char**) end);
    }
    
    /// <summary>
    /// Copies [_First, _Last) so that it ends at _Dest, and returns the new start. With 3 elements
    /// the start is _Dest - 12 bytes.
    /// </summary>
    internal static unsafe char** MoveRangeBackward(char** _First, char** _Last, 
            char** _Dest)
    {
        int byteCount;
        char** start;
        int count;
        count = (int)(((nint)_Last - (nint)_First) >> 2);
        byteCount = count * 4;
        start = (char**)((nint)_Dest - byteCount);
        if (count > 0)
        {
            memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return start;
    }
    
    internal static unsafe void ReleaseUtilsPh(Bentley.ProjectWise.Utils.UtilsHandleH* self)
    {
        fid((Bentley.ProjectWise.Utils.UtilsHandleV*)self);
    }

    internal static unsafe void ReleaseUtilsPd(Bentley.ProjectWise.Utils.UtilsHandleD* self)
    {
        fig((Bentley.ProjectWise.Utils.UtilsHandleQ*)self);
    }
    
    internal static unsafe void ReleaseAaApiSo(Bentley.ProjectWise.AAApi.Utils.AaApiHandleSo* self)
    {
        fik((Bentley.ProjectWise.Utils.UtilsHandleSp*)self);
    }
    
    /// <summary>
    /// Returns true when eyx, called with str2 and psz1, returns non-zero. The argument order is
    /// swapped relative to this function's parameters.
    /// </summary>
    internal static unsafe bool IsStringEqual(char * psz1, ATL.HandleValue4* str2)
    {
        return eyx(str2, psz1) != 0;
    }

    internal static unsafe void ReleaseAaApiPe(Bentley.ProjectWise.AAApi.Utils.AaApiHandlePe* self)
    {
        fjk((Bentley.ProjectWise.Utils.UtilsHandleT*)self);
    }
    
    /// <summary>
    /// Forwards changed documents to the polling set under the given cookie. A zero cookie returns
    /// -1 and raises no event, while any other cookie returns 0 after the event is raised.
    /// </summary>
    internal static unsafe int RaiseDocumentsChanged(int cookie, 
        _UpdatedDocument_stc * lpDocuments, 
        int lDocumentCount)
    {
        if (0 == cookie)
        {
            return -1;
        }
        PwIntegrationProvider.PollingSet.RiseChanged(lpDocuments, 
                lDocumentCount, (uint)cookie);
        return 0;
    }
    
    /// <summary>
    /// Moves the position forward by 16 bytes, which is the size of one _GUID, so GetDyPointer then
    /// reads the next GUID in a contiguous list.
    /// </summary>
    internal static unsafe std.BufferPosition* AdvanceBy16(std.BufferPosition* self)
    {
        *(int *)self = *(int *)self + 16;
        return self;
    }
    
    internal static unsafe _GUID * GetDyPointer(std.BufferPosition* self)
    {
        return (_GUID*)(*(int *)self);
    }
    
    internal static unsafe bool AreSameBh(std.KeyHandle* self, std.KeyHandle* _Right)
    {
        return *(int *)self != *(int *)_Right;
    }
    
    internal static unsafe wpsWOdm_ProfileList_class * GetProfileList()
    {
        return flr();
    }
    
    /// <summary>
    /// Converts DmsApi reference types 1 through 9 into OdmaReferenceType values. Any other input,
    /// including 0, gives -1.
    /// </summary>
    internal static OdmaReferenceType ToOdmaReferenceType(DmsApi.ReferenceTypes reftype)
    {
        switch ((int)reftype)
        {
        // Inputs 1 to 7 map to one less, for example 4 becomes 3. Inputs 8 and 9 map to 8 and 7,
        // so their order is swapped relative to the inputs.
        case 1:
            return ((OdmaReferenceType)0);

        case 2:
            return ((OdmaReferenceType)1);

        case 3:
            return (OdmaReferenceType)(2);

        case 4:
            return ((OdmaReferenceType)3);

        case 5:
            return ((OdmaReferenceType)4);

        case 6:
            return ((OdmaReferenceType)5);

        case 7:
            return ((OdmaReferenceType)6);

        case 8:
            return ((OdmaReferenceType)8);

        case 9:
            return ((OdmaReferenceType)7);
        }
        return (OdmaReferenceType)(-1);
    }
    
    /// <summary>
    /// Classifies the raw flags, type and depth triple into a DmsApi reference type, where 0 means
    /// no match. The checks run in order and the first match wins.
    /// </summary>
    internal static DmsApi.ReferenceTypes MapReferenceType(uint dwRefinfoFlags, uint dwRefinfoType, 
            uint dwRefinfoDepth)
    {
        // Type 114 with flags 2 or 10 is decided entirely inside this block. Depth 99 gives 1 or 2
        // and depth 5 gives 8 or 9. For example, flags 10 with depth 5 gives 9, and any other
        // depth gives 0.
        if (dwRefinfoType == 114u && (dwRefinfoFlags == 2u || dwRefinfoFlags == 10u))
        {
            if (dwRefinfoDepth == 99u)
            {
                return dwRefinfoFlags == 2u ? ((DmsApi.ReferenceTypes)1) : ((DmsApi.ReferenceTypes)2);
            }
            if (dwRefinfoDepth == 5u)
            {
                return dwRefinfoFlags == 2u ? ((DmsApi.ReferenceTypes)8) : ((DmsApi.ReferenceTypes)9);
            }
            return ((DmsApi.ReferenceTypes)0);
        }
        // Type 145 maps to 3 whatever the flags and depth are.
        if (dwRefinfoType == 145u)
        {
            return ((DmsApi.ReferenceTypes)3);
        }
        if (dwRefinfoFlags == 64u && dwRefinfoType == 178u)
        {
            return ((DmsApi.ReferenceTypes)4);
        }
        // Flags 66 with type 177 gives 5 only at depth 99, and at any other depth it returns 0
        // without trying the later rules.
        if (dwRefinfoFlags == 66u && dwRefinfoType == 177u)
        {
            if (dwRefinfoDepth == 99u)
            {
                return ((DmsApi.ReferenceTypes)5);
            }
            return ((DmsApi.ReferenceTypes)0);
        }
        if (dwRefinfoType == 112u)
        {
            return ((DmsApi.ReferenceTypes)6);
        }
        // Type 114 reaches this test only when its flags are neither 2 nor 10, because the first
        // block has already returned for those.
        if (dwRefinfoFlags == 130u && dwRefinfoType == 114u && dwRefinfoDepth == 99u)
        {
            return ((DmsApi.ReferenceTypes)7);
        }
        return ((DmsApi.ReferenceTypes)0);
    }
    
    internal static unsafe void OnOpenDocument(std.ScopedBuffer28* document, bool @readonly)
    {
        PwIntegrationProvider.Provider.RiseOpenDocumentEvent(document, @readonly);
    }
    
    /// <summary>
    /// Calls fgm with 0 on each element in [first, last), frees the storage, and then resets the
    /// pointers at offsets 4, 8 and 12 to zero. When the first pointer is already null, it only
    /// clears the three fields.
    /// </summary>
    internal static unsafe void ClearVgElements(std.ElementVector* self)
    {
        ATL.HandleValue4* current;
        ATL.HandleValue4* last;
        uint first;
        first = (uint)(*(int *)((nint)self + 4));
        if (first != 0u)
        {
            last = (ATL.HandleValue4*)(*(int *)((nint)self + 8));
            current = (ATL.HandleValue4*)first;
            if ((nint)current != (nint)last)
            {
                do
                {
                    fgm(current, 0u);
                    current = (ATL.HandleValue4*)((nint)current + 4);
                }
                while ((nint)current != (nint)last);
            }
            // The storage is freed through the pointer at offset 4, which is still the start of
            // the block because the loop advanced only its local copy.
            delete((void*)(*(int *)((nint)self + 4)));
        }
        *(int *)((nint)self + 4) = 0;
        *(int *)((nint)self + 8) = 0;
        *(int *)((nint)self + 12) = 0;
    }
    
    internal static unsafe void NoOpVs(std.VectorHandleS* self)
    {
    }
    
    internal static unsafe void NoOpVt(std.VectorHandleT* self)
    {
    }

    /// <summary>
    /// Calls fgm with 0 on each 4-byte element in [_First, _Last). It frees no storage and changes
    /// no vector fields.
    /// </summary>
    internal static unsafe void ReleaseRange(std.ElementVector* self, 
            ATL.HandleValue4* _First, ATL.HandleValue4* _Last)
    {
        ATL.HandleValue4* current;
        current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                fgm(current, 0u);
                current = (ATL.HandleValue4*)((nint)current + 4);
            }
            while ((nint)current != (nint)_Last);
        }
    }
    
    internal static unsafe void DeallocateElements(std.NativeBlockA* self, ATL.HandleValue4* _Ptr, uint unusedCount)
    {
        delete((void*)_Ptr);
    }
    
    internal static unsafe void DeallocateVoidPointers(std.NativeBlockB* self, 
            void** _Ptr, uint unusedCount)
    {
        delete((void*)_Ptr);
    }
    
    internal static unsafe ATL.ZeroHandleVu* ZeroHandleVu(ATL.ZeroHandleVu* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    internal static unsafe IRunningObjectTable** AsRunningObjectPointer(ATL.RunningObjectHolder* self)
    {
        return ((IRunningObjectTable**)self);
    }
    
    internal static unsafe ATL.RunningObjectTarget* GetWaHandle(ATL.RunningObjectHolder* self)
    {
        return (ATL.RunningObjectTarget*)(*(int *)self);
    }
    
    internal static unsafe IPersistFile* GetPersistFileHandle(ATL.PersistFileHolder* self)
    {
        return (IPersistFile*)(*(int *)self);
    }
    
    internal static unsafe ATL.PersistFileTarget* GetWcHandle(ATL.PersistFileHolder* self)
    {
        return (ATL.PersistFileTarget*)(*(int *)self);
    }
    
    internal static unsafe IPersistStorage* GetPersistStorageHandle(ATL.PersistStorageHolder* self)
    {
        return (IPersistStorage*)(*(int *)self);
    }
    
    internal static unsafe ATL.PersistStorageTarget* GetWeHandle(ATL.PersistStorageHolder* self)
    {
        return (ATL.PersistStorageTarget*)(*(int *)self);
    }
    
    internal static unsafe ATL.ZeroHandleVx* ZeroHandleVx(ATL.ZeroHandleVx* self)
    {
        *(int *)self = 0;
        return self;
    }

    internal static unsafe IStorage* GetStorageHandle(ATL.StorageHolder* self)
    {
        return (IStorage*)(*(int *)self);
    }
    
    internal static unsafe IStorage** AsStoragePointer(ATL.StorageHolder* self)
    {
        return ((IStorage**)self);
    }
    
    /// <summary>
    /// Writes the string's character count through AfxWriteStringLength, then writes its UTF-16
    /// data. The data size is the length doubled, so 5 characters give 10 bytes.
    /// </summary>
    internal static unsafe CArchive * WriteStringToArchive(CArchive * archive, ATL.HandleValue4* str)
    {
        AfxWriteStringLength(archive, (uint)fbk((ATL.StringBuffer*)str), 1);
        eza(archive, (void*)eye((ATL.StringBuffer*)str), (uint)(fbk((ATL.StringBuffer*)str) << 1));
        return archive;
    }
    
    /// <summary>
    /// The holder keeps its current buffer pointer at offset 0 and an inline buffer starting at
    /// offset 4. Memory is freed only when the pointer has moved off that inline area onto the
    /// heap.
    /// </summary>
    internal static unsafe void FreeIfAllocated(ATL.CharBufferHolder* self)
    {
        if (*(int *)self != (nint)self + 4)
        {
            FreeBuffer(self);
        }
    }
    
    internal static unsafe void FreeIfAllocatedWi(ATL.WideBufferHolder* self)
    {
        if (*(int *)self != (nint)self + 4)
        {
            FreeBufferWi(self);
        }
    }
    
    internal static unsafe void FreeBuffer(ATL.CharBufferHolder* self)
    {
        free((void*)(*(int *)self));
    }
    
    internal static unsafe void FreeBufferWi(ATL.WideBufferHolder* self)
    {
        free((void*)(*(int *)self));
    }
    
    /// <summary>
    /// Allocates nBytes on the heap and stores the pointer at offset 0. A failed malloc calls czb
    /// with an error code before the store.
    /// </summary>
    internal static unsafe void AllocateBuffer(ATL.CharBufferHolder* self, uint nBytes)
    {
        sbyte * buffer;
        buffer = (sbyte *)malloc(nBytes);
        if (buffer == null)
        {
            czb(-2147024882);
        }
        *(int *)self = (int)buffer;
    }
    
    internal static unsafe void AllocateBufferWi(ATL.WideBufferHolder* self, uint nBytes)
    {
        char * buffer;
        buffer = (char *)malloc(nBytes);
        if (buffer == null)
        {
            czb(-2147024882);
        }
        *(int *)self = (int)buffer;
    }
    
    internal static unsafe ATL.UnknownTarget* GetCnHandle(ATL.UnknownHolder* self)
    {
        return (ATL.UnknownTarget*)(*(int *)self);
    }
    
    /// <summary>
    /// StringArray keeps the keys pointer at offset 0, the values pointer at offset 4, and the
    /// shared entry count at offset 8. A new array starts with all three at zero.
    /// </summary>
    internal static unsafe ATL.StringArray* InitArrayHandle(ATL.StringArray* self)
    {
        *(int *)self = 0;
        *(int *)((nint)self + 4) = 0;
        *(int *)((nint)self + 8) = 0;
        return self;
    }
    
    /// <summary>
    /// Frees the keys and values arrays, zeroing each pointer after it is freed, and sets the count
    /// to 0. ResetArray below does exactly the same.
    /// </summary>
    internal static unsafe void FreeArray(ATL.StringArray* self)
    {
        uint values;
        uint keys;
        keys = (uint)(*(int *)self);
        if (keys != 0u)
        {
            free((void*)keys);
            *(int *)self = 0;
        }
        values = (uint)(*(int *)((nint)self + 4));
        if (values != 0u)
        {
            free((void*)values);
            *(int *)((nint)self + 4) = 0;
        }
        *(int *)((nint)self + 8) = 0;
    }
    
    internal static unsafe int GetArrayCount(ATL.StringArray* self)
    {
        return *(int *)((nint)self + 8);
    }
    
    /// <summary>
    /// Returns the address of key slot nIndex. An index outside 0 to count - 1 raises a structured
    /// exception instead of returning, so the null return is not reached in normal flow.
    /// </summary>
    internal static unsafe char** GetArrayElementPointer(ATL.StringArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int *)((nint)self + 8))
        {
            return (char**)((nIndex * 4) + *(int *)self);
        }
        RaiseException(3221225612u, 1u, 0u, 0);
        return null;
    }
    
    internal static unsafe void ResetArray(ATL.StringArray* self)
    {
        uint values;
        uint keys;
        keys = (uint)(*(int *)self);
        if (keys != 0u)
        {
            free((void*)keys);
            *(int *)self = 0;
        }
        values = (uint)(*(int *)((nint)self + 4));
        if (values != 0u)
        {
            free((void*)values);
            *(int *)((nint)self + 4) = 0;
        }
        *(int *)((nint)self + 8) = 0;
    }
    
    /// <summary>
    /// Copies src into dest including its terminating null, so "abc" copies 8 bytes. maxSize is
    /// counted in characters and doubled to get the byte limit, and true is returned when memcpy_s
    /// reports success.
    /// </summary>
    internal static unsafe bool CopyWideString(char * dest, uint maxSize,
        char * src)
    {
        int length;
        length = lstrlenW(src);
        return 0 == memcpy_s((void*)dest, maxSize << 1, (void*)src, 
            (uint)((length * 2) + 2));
    }
    
    internal static unsafe int ocslen(char * str)
    {
        return lstrlenW(str);
    }
    
    internal static unsafe void NoOpDestroyEntry(void * memory, char** entry)
    {
    }
    
    /// <summary>
    /// Writes the key and value pointers at index nIndex of the two parallel arrays. Both arrays
    /// must already hold a slot at that index, because no bounds check is made.
    /// </summary>
    internal static unsafe void SetArrayEntry(ATL.StringArray* self, int nIndex, char** key, char** val)
    {
        ATL.StringArray.StringArrayEntry* valueSlot;
        ATL.StringArray.StringArrayEntry* keySlot;
        int offset;
        offset = (4 * nIndex);
        keySlot = (ATL.StringArray.StringArrayEntry*)(offset + *(int *)self);
        bool keyStored = false;
        try
        {
            if (keySlot != null)
            {
                *(int *)keySlot = *(int *)key;
            }
            keyStored = true;
        }
        finally
        {
            if (!keyStored)
            {
                // This cleanup runs only if storing the key throws, and NoOpDestroyEntry does
                // nothing. The value store below follows the same pattern.
                NoOpDestroyEntry((void*)keySlot, (char**)(*(int *)self + nIndex * 4));
            }
        }
        valueSlot = (ATL.StringArray.StringArrayEntry*)(*(int *)((nint)self + 4) + offset);
        bool valueStored = false;
        try
        {
            if (valueSlot != null)
            {
                *(int *)valueSlot = *(int *)val;
            }
            valueStored = true;
        }
        finally
        {
            if (!valueStored)
            {
                NoOpDestroyEntry((void*)valueSlot, (char**)(*(int *)((nint)self + 4) + nIndex * 4));
            }
        }
    }
    
    /// <summary>
    /// Grows both arrays by one slot with _recalloc and stores the pair at the old count. It
    /// returns 1 on success and 0 if either allocation fails.
    /// </summary>
    internal static unsafe int AddArrayEntry(ATL.StringArray* self, char** key, 
            char** val)
    {
        char** values;
        char** keys;
        keys = (char**)_recalloc((void*)(*(int *)self), (uint)(*(int *)((nint)self + 8) + 1), 
            4u);
        if (keys == null)
        {
            // If the keys array cannot grow, the function returns before anything has changed.
            return 0;
        }
        *(int *)self = (int)keys;
        values = (char**)_recalloc((void*)(*(int *)((nint)self + 4)), (uint)(*(int *)((nint)self + 8) + 1),
            4u);
        if (values == null)
        {
            // At this point the keys array has already grown to count + 1 slots, but the count has
            // not changed, so the visible contents are the same.
            return 0;
        }
        *(int *)((nint)self + 4) = (int)values;
        SetArrayEntry(self, *(int *)((nint)self + 8), key, val);
        *(int *)((nint)self + 8) = *(int *)((nint)self + 8) + 1;
        return 1;
    }
    
    internal static unsafe ATL.StringBufferCw* ZeroHandleCw(ATL.StringBufferCw* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    internal static unsafe void FreeCwBuffer(ATL.StringBufferCw* self)
    {
        free((void*)(*(int *)self));
    }
    
    internal static unsafe void FreeCwIfAllocated(ATL.StringBufferCw* self)
    {
        if (*(int *)self != (nint)self + 4)
        {
            FreeCwBuffer(self);
        }
    }
    
    internal static unsafe void AllocateCwBuffer(ATL.StringBufferCw* self, uint nBytes)
    {
        char * buffer;
        buffer = (char *)malloc(nBytes);
        if (buffer == null)
        {
            czb(-2147024882);
        }
        *(int *)self = (int)buffer;
    }
    
    /// <summary>
    /// Returns a buffer that holds nElements wide characters. Up to 1024 bytes, which is 512
    /// characters, it uses the inline area at offset 4, and anything larger is allocated on the
    /// heap.
    /// </summary>
    internal static unsafe char * ReserveCwBuffer(ATL.StringBufferCw* self, uint nElements)
    {
        uint size = default;
        ulong total;
        // The byte count is worked out in 64 bits so it cannot wrap. A result above 32 bits is
        // passed to czb with an error code.
        total = nElements * 2ul;
        if (total <= 4294967295UL)
        {
            size = (uint)total;
        }
        else
        {
            czb(-2147024809);
        }
        // For example, 600 characters need 1200 bytes and go to the heap, while 300 characters
        // need 600 bytes and use the inline area.
        if (size > 1024u)
        {
            AllocateCwBuffer(self, size);
        }
        else
        {
            *(int *)self = (int)((nint)self + 4);
        }
        return (char*)(*(int *)self);
    }

    /// <summary>
    /// Multiplies the count by the size in 64 bits and returns null without allocating if the
    /// product does not fit in 32 bits. For example, 65536 by 65536 gives 2^32, which fails.
    /// </summary>
    internal static unsafe void * AllocateTaskMemory(uint nCount, uint nSize)
    {
        ulong total;
        uint size;
        total = (ulong)nCount * (ulong)nSize;
        if (total <= 4294967295UL)
        {
            size = (uint)total;
        }
        else
        {
            return null;
        }
        return (void*)CoTaskMemAlloc(size);
    }
    
    /// <summary>
    /// Enters the critical section, which may wait for another thread, and then always returns 0.
    /// </summary>
    internal static unsafe int EnterSafeCriticalSection(ATL.CComSafeDeleteCriticalSection * self)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION *)self);
        return 0;
    }
    
    /// <summary>
    /// Same bounds rule as GetArrayElementPointer, but returns a slot in the values array at offset
    /// 4.
    /// </summary>
    internal static unsafe char ** GetArrayElementAt(ATL.StringArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int *)((nint)self + 8))
        {
            return (char**)((nIndex * 4) + *(int *)((nint)self + 4));
        }
        RaiseException(3221225612u, 1u, 0u, 0);
        return null;
    }
    
    /// <summary>
    /// Uses the same 32-bit product check as AllocateTaskMemory. When the product is too large it
    /// returns null and leaves pvMemory untouched.
    /// </summary>
    internal static unsafe void * ReallocateTaskMemory(void * pvMemory, uint nCount, uint nSize)
    {
        ulong total;
        uint size;
        total = (ulong)nCount * (ulong)nSize;
        if (total <= 4294967295UL)
        {
            size = (uint)total;
        }
        else
        {
            return null;
        }
        return (void*)CoTaskMemRealloc(pvMemory, size);
    }
    
    internal static unsafe ATL.StringBufferCx* ZeroHandleCx(ATL.StringBufferCx* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    internal static unsafe void FreeCxBuffer(ATL.StringBufferCx* self)
    {
        free((void*)(*(int *)self));
    }
    
    internal static unsafe void FreeCxIfAllocated(ATL.StringBufferCx* self)
    {
        if (*(int *)self != (nint)self + 4)
        {
            FreeCxBuffer(self);
        }
    }
    
    internal static unsafe void AllocateCxBuffer(ATL.StringBufferCx* self, uint nBytes)
    {
        char * buffer;
        buffer = (char *)malloc(nBytes);
        if (buffer == null)
        {
            czb(-2147024882);
        }
        *(int *)self = (int)buffer;
    }
    
    /// <summary>
    /// Same scheme as ReserveCwBuffer, but the inline limit is 256 bytes, so 128 characters fit
    /// inline and 129 characters go to the heap.
    /// </summary>
    internal static unsafe char * ReserveCxBuffer(ATL.StringBufferCx* self, uint nElements)
    {
        uint size = default;
        ulong total;
        total = nElements * 2ul;
        if (total <= 4294967295UL)
        {
            size = (uint)total;
        }
        else
        {
            czb(-2147024809);
        }
        if (size > 256u)
        {
            AllocateCxBuffer(self, size);
        }
        else
        {
            *(int *)self = (int)((nint)self + 4);
        }
        return (char*)(*(int *)self);
    }
    
    internal static unsafe char * GetCxBuffer(ATL.StringBufferCx* self)
    {
        return (char*)(*(int *)self);
    }
    
    internal static unsafe ATL.ByteBuffer* ZeroHandleCy(ATL.ByteBuffer* self)
    {
        *(int *)self = 0;
        return self;
    }
    
    internal static unsafe void FreeCyBuffer(ATL.ByteBuffer* self)
    {
        free((void*)(*(int *)self));
    }
    
    internal static unsafe void FreeCyIfAllocated(ATL.ByteBuffer* self)
    {
        if (*(int *)self != (nint)self + 4)
        {
            FreeCyBuffer(self);
        }
    }
    
    internal static unsafe void AllocateCyBuffer(ATL.ByteBuffer* self, uint nBytes)
    {
        byte * buffer;
        buffer = (byte *)malloc(nBytes);
        if (buffer == null)
        {
            czb(-2147024882);
        }
        *(int *)self = (int)buffer;
    }
    
    /// <summary>
    /// Elements here are single bytes. Requests of up to 256 bytes use the inline area at offset 4,
    /// and larger ones go to the heap.
    /// </summary>
    internal static unsafe byte * ReserveCyBuffer(ATL.ByteBuffer* self, uint nElements)
    {
        uint size = default;
        ulong total;
        total = (ulong)nElements;
        if (total <= 4294967295UL)
        {
            size = (uint)total;
        }
        else
        {
            czb(-2147024809);
        }
        if (size > 256u)
        {
            AllocateCyBuffer(self, size);
        }
        else
        {
            *(int *)self = (int)((nint)self + 4);
        }
        return (byte*)(*(int *)self);
    }
    
    internal static unsafe byte * GetCyBuffer(ATL.ByteBuffer* self)
    {
        return (byte*)(*(int *)self);
    }
    
    /// <summary>
    /// Calls wcsncpy_s and turns its error codes into exceptions. Results 0 and 80 are returned to
    /// the caller unchanged.
    /// </summary>
    internal static unsafe int CopyWideCharsChecked(char * _Dest, uint _SizeInChars, char * _Source, 
            uint _Count)
    {
        int result;
        result = wcsncpy_s(_Dest, _SizeInChars, _Source, _Count);
        switch (result)
        {
        case 0:
        case 80:
            return result;

        case 12:
            AfxThrowMemoryException();
            AfxThrowInvalidArgException();
            return result;

        // Results 22 and 34, and any code not listed, raise the invalid-argument exception.
        case 22:
        case 34:
            AfxThrowInvalidArgException();
            return result;

        default:
            AfxThrowInvalidArgException();
            return 0;
        }
    }
}
