/*
 * Low-level helpers that work on native 32-bit object layouts by raw offsets. Most container
 * helpers treat an object as a vector whose first-element, last-element and capacity-end pointers
 * sit at offsets 4, 8 and 12, with fixed element sizes (36, 68, 28, 8 or 4 bytes); a count is the
 * byte distance divided by that size. The container helpers follow one order: reserve zeroes the
 * three pointers and then allocates, clear destroys each element, frees the block and then zeroes
 * the pointers, and assignment combines these steps. Other helpers serialize arrays through an MFC
 * CArchive in bounded chunks, copy and assign BSTRs, trim temporary paths, and read or advance
 * single-pointer cursors. Many reset and copy-assign helpers do nothing or return their first
 * argument unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ATL;
using Bentley.ProjectWise.Utils;
using std;

internal unsafe partial class Module1
{
    /// <summary>
    /// Placement form of delete with an empty body, so the Construct*At helpers can call it on
    /// failure without releasing the slot's memory.
    /// </summary>
    internal static void delete(void* memory, void* placement)
    {
    }

    internal static sbyte* GetErrorMessage(logic_error* self)
    {
        // The message text is read from a buffer that starts 12 bytes into the logic_error object.
        return GetBufferText((LocaleBuffer28*)((nint)self + 12));
    }

    internal static void ThrowOnHResult(int hr)
    {
        // This is the HRESULT that AssignBstr passes when SysAllocString returns null. It becomes
        // an MFC memory exception, and every other code becomes an OLE exception, so the method
        // never returns normally.
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }

        AfxThrowOleException(hr);
    }

    internal static char* CopyBstr(BstrWrapper* self)
    {
        // The wrapper's first field is the BSTR pointer, and a null BSTR gives a null copy.
        char* source = *(char**)self;
        if (source == null)
        {
            return null;
        }

        // Passing SysStringByteLen to SysAllocStringByteLen copies the exact byte length,
        // including any embedded nulls. The caller owns the new BSTR.
        return SysAllocStringByteLen((sbyte*)source, SysStringByteLen(source));
    }

    internal static int _AfxInitManaged()
    {
        return 0;
    }

    internal static void ResetObjectState(CObject* self)
    {
    }

    internal static void DumpObject(CObject* self, CDumpContext* dc)
    {
    }

    /// <summary>
    /// Vector copy-assignment for 36-byte environment records, with three cases. If the source fits
    /// within the current size, it overwrites in place and destroys the surplus tail. If it fits
    /// the current capacity, it overwrites the existing elements and copy-constructs the rest after
    /// them. Otherwise it frees everything and reallocates. Self-assignment is skipped, and an
    /// empty source only clears the vector.
    /// </summary>
    internal static EnvironmentInfoVector* AssignEnvironmentVector(EnvironmentInfoVector* self, EnvironmentInfoVector* _Right)
    {
        if (self != _Right)
        {
            _PWEnvironmentInfo_stc* sourceFirst = *(_PWEnvironmentInfo_stc**)((nint)_Right + 4);
            _PWEnvironmentInfo_stc* sourceLast = *(_PWEnvironmentInfo_stc**)((nint)_Right + 8);
            // The element count is the byte span divided by the record size. For example,
            // first=1000 and last=1108 give 108/36 = 3 records.
            int sourceCount = (int)((nint)sourceLast - (nint)sourceFirst) / 36;
            if (sourceCount == 0)
            {
                ClearEnvironmentVector(self);
            }
            else
            {
                _PWEnvironmentInfo_stc* last = *(_PWEnvironmentInfo_stc**)((nint)self + 8);
                _PWEnvironmentInfo_stc* first = *(_PWEnvironmentInfo_stc**)((nint)self + 4);
                int count = (int)((nint)last - (nint)first) / 36;
                // Unsigned comparison. With source count 2 and current count 5, both source
                // records overwrite slots 0 and 1, slots 2 to 4 are destroyed, and last becomes
                // first+72.
                if ((uint)sourceCount <= (uint)count)
                {
                    _PWEnvironmentInfo_stc* copiedEnd = UninitializedEnvironmentCopy(sourceFirst, sourceLast, first);
                    _PWEnvironmentInfo_stc* oldEnd = *(_PWEnvironmentInfo_stc**)((nint)self + 8);
                    // The copy returns the end of the overwritten part. The loop destroys
                    // everything from there up to the old last pointer, which is re-read because
                    // it has not changed yet.
                    for (_PWEnvironmentInfo_stc* item = copiedEnd; item != oldEnd; item = (_PWEnvironmentInfo_stc*)((nint)item + 36))
                    {
                        DestroyEnvironmentInfo(item, 0u);
                    }

                    *(int*)((nint)self + 8) = (*(int*)((nint)_Right + 8) - *(int*)((nint)_Right + 4)) / 36 * 36 + *(int*)((nint)self + 4);
                }
                else
                {
                    int capacity;
                    if (first == null)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        // The capacity in elements comes from the capacity-end pointer at offset
                        // 12. A null first pointer means no storage, so the capacity is taken as
                        // 0.
                        capacity = (*(int*)((nint)self + 12) - (int)first) / 36;
                    }

                    if ((uint)sourceCount <= (uint)capacity)
                    {
                        _PWEnvironmentInfo_stc* rightFirst = *(_PWEnvironmentInfo_stc**)((nint)_Right + 4);
                        // The split point in the source lies after as many records as self already
                        // holds. For example, count=3 puts middle at rightFirst+108.
                        _PWEnvironmentInfo_stc* middle = (_PWEnvironmentInfo_stc*)(count * 36 + (nint)rightFirst);
                        // The first part overwrites existing records. The next line
                        // copy-constructs the remaining source records into raw storage that
                        // starts at the old last pointer, and stores the returned end as the new
                        // last.
                        UninitializedEnvironmentCopy(rightFirst, middle, first);
                        *(_PWEnvironmentInfo_stc**)((nint)self + 8) = CopyConstructEnvironments(self, middle, *(_PWEnvironmentInfo_stc**)((nint)_Right + 8), *(_PWEnvironmentInfo_stc**)((nint)self + 8));
                    }
                    else
                    {
                        // The source exceeds the capacity. Each record is destroyed and the block
                        // is freed before reallocating, so the old storage is never reused.
                        if (first != null)
                        {
                            for (_PWEnvironmentInfo_stc* item = first; item != last; item = (_PWEnvironmentInfo_stc*)((nint)item + 36))
                            {
                                DestroyEnvironmentInfo(item, 0u);
                            }

                            delete(*(void**)((nint)self + 4));
                        }

                        // The new capacity is exactly the source count. It is recomputed from
                        // _Right's pointers, so it equals sourceCount and is nonzero here.
                        uint newCapacity = (uint)((*(int*)((nint)_Right + 8) - *(int*)((nint)_Right + 4)) / 36);
                        // The reserve zeroes self's pointers first, so the freed block is not
                        // referenced if allocation throws.
                        if (ReserveEnvironmentStorage(self, newCapacity))
                        {
                            *(_PWEnvironmentInfo_stc**)((nint)self + 8) = CopyConstructEnvironments(self, *(_PWEnvironmentInfo_stc**)((nint)_Right + 4), *(_PWEnvironmentInfo_stc**)((nint)_Right + 8), *(_PWEnvironmentInfo_stc**)((nint)self + 4));
                        }
                    }
                }
            }
        }

        return self;
    }

    [SpecialName]
    internal static LocaleSlot20* CopyAssignElementIterator(LocaleSlot20* self, LocaleSlot20* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ReserveEnvironmentStorage(EnvironmentInfoVector* self, uint _Capacity)
    {
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        // The three pointers are already zeroed, so a zero request leaves a valid empty vector and
        // reports false with no allocation.
        if (_Capacity == 0)
        {
            return false;
        }

        // 119304647 records of 36 bytes come to 4294967292 bytes, the largest multiple of 36 that
        // fits in 32 bits. A larger request throws before anything is allocated.
        if (119304647u < _Capacity)
        {
            ThrowEnvironmentVectorTooLong();
        }

        // The old pointers are overwritten without being freed, so callers must release earlier
        // storage first, as AssignEnvironmentVector does. First and last both start at the block,
        // and capacity end is at block + capacity*36.
        _PWEnvironmentInfo_stc* storage = AllocateEnvironments((LocaleSlot12*)self, _Capacity);
        *(_PWEnvironmentInfo_stc**)((nint)self + 4) = storage;
        *(_PWEnvironmentInfo_stc**)((nint)self + 8) = storage;
        *(int*)((nint)self + 12) = (int)((int)_Capacity * 36 + (nint)storage);
        return true;
    }

    /// <summary>
    /// Destroys each 36-byte record in the half-open range [_First, _Last) but does not free the
    /// memory. An empty range does nothing.
    /// </summary>
    internal static void DestroyEnvironmentRange(EnvironmentInfoVector* self, _PWEnvironmentInfo_stc* _First, _PWEnvironmentInfo_stc* _Last)
    {
        _PWEnvironmentInfo_stc* item = _First;
        if (_First != _Last)
        {
            do
            {
                DestroyEnvironmentInfo(item, 0u);
                item = (_PWEnvironmentInfo_stc*)((nint)item + 36);
            }
            while (item != _Last);
        }
    }

    internal static void FreeEnvironmentStorage(EnvironmentInfoVector* self)
    {
        _PWEnvironmentInfo_stc* first = *(_PWEnvironmentInfo_stc**)((nint)self + 4);
        // A null first pointer means no block, so only the pointer reset below runs. This makes
        // calling it twice harmless.
        if (first != null)
        {
            _PWEnvironmentInfo_stc* last = *(_PWEnvironmentInfo_stc**)((nint)self + 8);
            for (_PWEnvironmentInfo_stc* item = first; item != last; item = (_PWEnvironmentInfo_stc*)((nint)item + 36))
            {
                DestroyEnvironmentInfo(item, 0u);
            }

            // Storage is freed only after every record has been destroyed. The pointers are zeroed
            // afterwards so the vector reads as empty.
            delete(*(void**)((nint)self + 4));
        }

        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    internal static void ResetFlagSet(FlagSet* self)
    {
    }

    /// <summary>
    /// The count is ignored because the block is released with a single delete.
    /// </summary>
    internal static void FreeElement(LocaleSlot12* self, _PWEnvironmentInfo_stc* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static void ResetFlagIterator(FlagIterator* self)
    {
    }

    internal static LocaleSlot32* Identity(LocaleSlot32* self)
    {
        return self;
    }

    [SpecialName]
    internal static LocaleSlot28* CopyAssignEntryIterator(LocaleSlot28* self, LocaleSlot28* other)
    {
        return self;
    }

    /// <summary>
    /// Same contract as ReserveEnvironmentStorage but for 68-byte attribute records. 63161283 × 68
    /// = 4294967244, the largest such total that stays within 32 bits.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ReserveAttributeStorage(VectorBase* self, uint _Capacity)
    {
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (63161283u < _Capacity)
        {
            ThrowAttributeVectorTooLong();
        }

        _PWAttributeInfo_stc* storage = AllocateAttributes((LocaleSlot16*)self, _Capacity);
        *(_PWAttributeInfo_stc**)((nint)self + 4) = storage;
        *(_PWAttributeInfo_stc**)((nint)self + 8) = storage;
        *(int*)((nint)self + 12) = (int)((int)_Capacity * 68 + (nint)storage);
        return true;
    }

    /// <summary>
    /// Destroys each attribute record, frees the block, then zeroes all three pointers. A vector
    /// that is already empty only gets its pointers reset.
    /// </summary>
    internal static void FreeAttributeStorage(VectorBase* self)
    {
        _PWAttributeInfo_stc* first = *(_PWAttributeInfo_stc**)((nint)self + 4);
        if (first != null)
        {
            _PWAttributeInfo_stc* last = *(_PWAttributeInfo_stc**)((nint)self + 8);
            for (_PWAttributeInfo_stc* item = first; item != last; item = (_PWAttributeInfo_stc*)((nint)item + 68))
            {
                DestroyAttributeInfo(item, 0u);
            }

            delete(*(void**)((nint)self + 4));
        }

        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    internal static void ResetAttributeState(AttributeState* self)
    {
    }

    /// <summary>
    /// Begin and end cursors are the raw first and last pointers, so comparing them with
    /// IsNotEqualCursor-style checks walks the records.
    /// </summary>
    internal static RangeIterator* GetFirstEnvironmentPointer(EnvironmentInfoVector* self, RangeIterator* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static RangeIterator* GetLastEnvironmentPointer(EnvironmentInfoVector* self, RangeIterator* result)
    {
        *(int*)result = *(int*)((nint)self + 8);
        return result;
    }

    [SpecialName]
    internal static LocaleSlot32* CopyAssignIteratorBase(LocaleSlot32* self, LocaleSlot32* other)
    {
        return self;
    }

    /// <summary>
    /// The node count is ignored, and one delete releases the node.
    /// </summary>
    internal static void FreeListNode(NodeAllocator2* self, ListBase._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static void ResetNodePointer(NodePointerHolder* self, ListBase._Node** _Ptr)
    {
    }

    /// <summary>
    /// Destroys attribute records in [_First, _Last) stepping 68 bytes, and leaves the memory
    /// allocated.
    /// </summary>
    internal static void DestroyAttributeRange(VectorBase* self, _PWAttributeInfo_stc* _First, _PWAttributeInfo_stc* _Last)
    {
        _PWAttributeInfo_stc* item = _First;
        if (_First != _Last)
        {
            do
            {
                DestroyAttributeInfo(item, 0u);
                item = (_PWAttributeInfo_stc*)((nint)item + 68);
            }
            while (item != _Last);
        }
    }

    internal static void FreeAttributeBlock(LocaleSlot16* self, _PWAttributeInfo_stc* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    [SpecialName]
    internal static LocaleSlot36* CopyAssignFlagObject(LocaleSlot36* self, LocaleSlot36* other)
    {
        return self;
    }

    /// <summary>
    /// Runs the node value's destructor only. The node memory is released separately through
    /// FreeListNode.
    /// </summary>
    internal static void DestroyListNode(NodeAllocator2* self, ListBase._Node* _Ptr)
    {
        DestroyNodeValue(_Ptr, 0u);
    }

    /// <summary>
    /// Keys compare by their first 32-bit field only.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotEqualKey(AttributeKey* self, AttributeKey* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    internal static void AssignNodePointer(NodePointerHolder* self, ListBase._Node** _Ptr, ListBase._Node** _Val)
    {
        // Placement-style construct. Nothing is written when the target slot is null.
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    internal static FlagIterator* ReturnFlagIterator(FlagIterator* self, LocaleSlot32* other)
    {
        return self;
    }

    /// <summary>
    /// Pairs with GetAttributesEnd and AdvanceAttributeCursor to iterate. The loop ends when the
    /// cursor equals the end pointer.
    /// </summary>
    internal static AttributeCursor* GetAttributesBegin(VectorBase* self, AttributeCursor* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static AttributeCursor* GetAttributesEnd(VectorBase* self, AttributeCursor* result)
    {
        *(int*)result = *(int*)((nint)self + 8);
        return result;
    }

    internal static uint CountAttributes(VectorBase* self)
    {
        // For example, a span of 136 bytes gives 136/68 = 2 attributes.
        return (uint)((*(int*)((nint)self + 8) - *(int*)((nint)self + 4)) / 68);
    }

    internal static void SetValueByKey(MapStore* self, char* key, char* newValue)
    {
        // GetValueSlot supplies the slot for the key, and AssignText then replaces its text.
        AssignText(GetValueSlot(self, key), newValue);
    }

    /// <summary>
    /// Returns null for an empty map. Otherwise it returns the all-ones position (~0), which the
    /// map's traversal treats as the start marker.
    /// </summary>
    internal static __POSITION* GetFirstMapPosition(MapStore* self)
    {
        int position = 0;
        // The element count is read from offset 12 of the map.
        if (*(int*)((nint)self + 12) != 0)
        {
            position = ~position;
        }

        return (__POSITION*)position;
    }

    /// <summary>
    /// Despite the "Uninitialized" name, the destination records must already exist, because each
    /// one is assigned over rather than constructed. Returns the end of the written destination
    /// range.
    /// </summary>
    internal static _PWEnvironmentInfo_stc* UninitializedEnvironmentCopy(_PWEnvironmentInfo_stc* _First, _PWEnvironmentInfo_stc* _Last, _PWEnvironmentInfo_stc* _Dest)
    {
        _PWEnvironmentInfo_stc* destination = _Dest;
        _PWEnvironmentInfo_stc* source = _First;
        if (_First != _Last)
        {
            do
            {
                AssignEnvironmentInfo(destination, source);
                destination = (_PWEnvironmentInfo_stc*)((nint)destination + 36);
                source = (_PWEnvironmentInfo_stc*)((nint)source + 36);
            }
            while (source != _Last);
        }

        return destination;
    }

    /// <summary>
    /// Swapping a byte with itself is skipped, so identical pointers are left untouched.
    /// </summary>
    internal static void SwapBytes(sbyte* _Left, sbyte* _Right)
    {
        if (_Left != _Right)
        {
            sbyte b = *_Left;
            *_Left = *_Right;
            *_Right = b;
        }
    }

    internal static NodePointerHolder* ReturnNodePointerHolder(NodePointerHolder* self, LocaleSlot32* other)
    {
        return self;
    }

    internal static NodeAllocator2* ReturnNodeAllocator(NodeAllocator2* self, LocaleSlot32* other)
    {
        return self;
    }

    /// <summary>
    /// Bulk-writes or bulk-reads an int array through the archive. Bit 0 of the field at offset 24
    /// picks the direction: clear means write, set means read. A nonzero count with a null array
    /// throws an invalid-argument exception.
    /// </summary>
    internal static void SerializeInt32Array(CArchive* ar, int* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }

        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            int* cursor = pElements;
            if (nCount != 0)
            {
                do
                {
                    // Chunks are capped at 536870911 elements, so a byte count of 536870911 × 4 =
                    // 2147483644 stays below 2^31 for each call.
                    uint chunk = ((remaining < 536870911) ? remaining : 536870911u);
                    ArchiveWrite(ar, cursor, chunk * 4u);
                    remaining -= chunk;
                    // The cursor advances by the bytes just written. For example, 10 ints move it
                    // 40 bytes and the loop ends.
                    cursor = (int*)((int)(chunk * 4u) + (nint)cursor);
                }
                while (remaining > 0);
            }

            return;
        }

        // Read path. A zero count returns at once without touching the archive.
        uint left = (uint)nCount;
        int* target = pElements;
        if (nCount == 0)
        {
            return;
        }

        while (true)
        {
            uint chunk = ((left < 536870911) ? left : 536870911u);
            uint byteCount = chunk * 4u;
            // A short read means the archive ended early. It breaks out to the archive exception
            // instead of returning partial data.
            if (ArchiveRead(ar, target, byteCount) != byteCount)
            {
                break;
            }

            left -= chunk;
            target = (int*)((int)(chunk * 4u) + (nint)target);
            if (left <= 0)
            {
                return;
            }
        }

        // Reached only after a short read, so a successful read always returns from inside the
        // loop.
        AfxThrowArchiveException(3, 0);
    }

    /// <summary>
    /// Same write-or-read logic as SerializeInt32Array for 8-byte cache rows. Chunks of 268435455
    /// rows give at most 2147483640 bytes per call.
    /// </summary>
    internal static void SerializeCacheRows(CArchive* ar, wpsWOdm_CacheAttributeRow_stc* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }

        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            wpsWOdm_CacheAttributeRow_stc* cursor = pElements;
            if (nCount != 0)
            {
                do
                {
                    uint chunk = ((remaining < 268435455) ? remaining : 268435455u);
                    ArchiveWrite(ar, cursor, chunk * 8u);
                    remaining -= chunk;
                    cursor = (wpsWOdm_CacheAttributeRow_stc*)((int)(chunk * 8u) + (nint)cursor);
                }
                while (remaining > 0);
            }

            return;
        }

        uint left = (uint)nCount;
        wpsWOdm_CacheAttributeRow_stc* target = pElements;
        if (nCount == 0)
        {
            return;
        }

        while (true)
        {
            uint chunk = ((left < 268435455) ? left : 268435455u);
            uint byteCount = chunk * 8u;
            if (ArchiveRead(ar, target, byteCount) != byteCount)
            {
                break;
            }

            left -= chunk;
            target = (wpsWOdm_CacheAttributeRow_stc*)((int)(chunk * 8u) + (nint)target);
            if (left <= 0)
            {
                return;
            }
        }

        AfxThrowArchiveException(3, 0);
    }

    /// <summary>
    /// Same logic for 40-byte cache columns. 53687091 × 40 = 2147483640, which keeps each chunk
    /// below 2^31 bytes.
    /// </summary>
    internal static void SerializeCacheColumns(CArchive* ar, wpsWOdm_CacheAttributeColumn_stc* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }

        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            uint remaining = (uint)nCount;
            wpsWOdm_CacheAttributeColumn_stc* cursor = pElements;
            if (nCount != 0)
            {
                do
                {
                    uint chunk = ((remaining < 53687091) ? remaining : 53687091u);
                    uint byteCount = chunk * 40u;
                    ArchiveWrite(ar, cursor, byteCount);
                    remaining -= chunk;
                    cursor = (wpsWOdm_CacheAttributeColumn_stc*)((int)byteCount + (nint)cursor);
                }
                while (remaining > 0);
            }

            return;
        }

        uint left = (uint)nCount;
        wpsWOdm_CacheAttributeColumn_stc* target = pElements;
        if (nCount == 0)
        {
            return;
        }

        while (true)
        {
            uint chunk = ((left < 53687091) ? left : 53687091u);
            uint byteCount = chunk * 40u;
            if (ArchiveRead(ar, target, byteCount) != byteCount)
            {
                break;
            }

            left -= chunk;
            target = (wpsWOdm_CacheAttributeColumn_stc*)((int)byteCount + (nint)target);
            if (left <= 0)
            {
                return;
            }
        }

        AfxThrowArchiveException(3, 0);
    }

    /// <summary>
    /// Copy-constructs an environment record into raw storage at _Ptr. The flag becomes true only
    /// after the copy returns, so the finally block runs the placement delete only when the copy
    /// threw; that delete is empty, so the slot is not freed and the exception propagates.
    /// </summary>
    internal static void ConstructEnvironmentAt(LocaleSlot12* self, _PWEnvironmentInfo_stc* _Ptr, _PWEnvironmentInfo_stc* _Val)
    {
        void* place = _Ptr;
        bool constructed = false;
        try
        {
            // A null slot skips the copy but still counts as constructed.
            if (_Ptr != null)
            {
                CopyEnvironmentInfo(_Ptr, _Val);
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, place);
            }
        }
    }

    /// <summary>
    /// Same construct-then-guard pattern as ConstructEnvironmentAt, applied to 68-byte attribute
    /// records.
    /// </summary>
    internal static void ConstructAttributeAt(LocaleSlot16* self, _PWAttributeInfo_stc* _Ptr, _PWAttributeInfo_stc* _Val)
    {
        void* place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                CopyAttributeInfo(_Ptr, _Val);
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, place);
            }
        }
    }

    internal static _PWAttributeInfo_stc* GetCurrentAttribute(AttributeCursor* self)
    {
        return *(_PWAttributeInfo_stc**)self;
    }

    /// <summary>
    /// Moves the cursor forward by one 68-byte attribute record. The addition is unchecked, so
    /// address wraparound cannot throw.
    /// </summary>
    internal static AttributeCursor* AdvanceAttributeCursor(AttributeCursor* self)
    {
        *(int*)self = unchecked(*(int*)self + 68);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotEqualCursor(AttributeCursor* self, AttributeCursor* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualCursor(AttributeCursor* self, AttributeCursor* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MatchesString(HandleValue4* str1, char* psz2)
    {
        return CompareText(str1, psz2) == 0;
    }

    /// <summary>
    /// Thin forwarders to the wide-character Win32 GetTempFileNameW and DeleteFileW, returning
    /// their results unchanged.
    /// </summary>
    internal static uint GetTempFileName(char* lpPathName, char* lpPrefixString, uint uUnique, char* lpTempFileName)
    {
        return GetTempFileNameW(lpPathName, lpPrefixString, uUnique, lpTempFileName);
    }

    internal static int DeleteFile(char* lpFileName)
    {
        return DeleteFileW(lpFileName);
    }

    internal static CTempDir* ResetTempDir(CTempDir* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Strips the last backslash-separated segment of a path, but never at or below the root
    /// length. Returns false when the path is already at or below the root length or contains no
    /// backslash, and the path is then left as it was.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RemoveLastPathSegment(ScopedBuffer28* currentPath, uint rootPathLength)
    {
        if (GetPathLength(currentPath) <= rootPathLength)
        {
            return false;
        }

        // Searches backward from the end of the path for the last backslash.
        uint separator = FindLastCharacter(currentPath, '\\', (uint)(*(int*)SearchFromEnd));
        if ((int)separator == *(int*)NotFoundPosition)
        {
            return false;
        }

        // The separator's index is passed to TruncatePath. For a path such as "C:\Temp\x\y", the
        // last backslash is at index 9.
        TruncatePath(currentPath, separator);
        return true;
    }

    /// <summary>
    /// The path buffer is freed and the field zeroed only when TryRemoveTempDir reports failure.
    /// </summary>
    internal static void DeleteTempDir(CTempDir* self)
    {
        if (!TryRemoveTempDir(self))
        {
            free(*(void**)self);
            *(int*)self = 0;
        }
    }

    /// <summary>
    /// Items are 28 bytes. GetItemAt adds _Pos × 28 to the first pointer without a bounds check, so
    /// _Pos must be below GetItemCount.
    /// </summary>
    internal static uint GetItemCount(ItemVector* self)
    {
        return (uint)((*(int*)((nint)self + 8) - *(int*)((nint)self + 4)) / 28);
    }

    internal static ScopedBuffer28* GetItemAt(ItemVector* self, uint _Pos)
    {
        return (ScopedBuffer28*)((int)(_Pos * 28u) + *(int*)((nint)self + 4));
    }

    internal static DispatchHandle* ResetDispatchHandle(DispatchHandle* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// The first field of the reference is the interface pointer. GetDispatchPointerRef returns its
    /// address so a callee can store into it.
    /// </summary>
    internal static IwpsWOdm_DDEServerEvents2* GetDispatchPointer(DispatchRef* self)
    {
        return *(IwpsWOdm_DDEServerEvents2**)self;
    }

    internal static IwpsWOdm_DDEServerEvents2** GetDispatchPointerRef(DispatchRef* self)
    {
        return (IwpsWOdm_DDEServerEvents2**)self;
    }

    internal static DispatchSink* GetSinkPointer(DispatchRef* self)
    {
        return *(DispatchSink**)self;
    }

    internal static OcHandle* GetItemsEnd(ItemVector* self, OcHandle* result)
    {
        *(int*)result = *(int*)((nint)self + 8);
        return result;
    }

    /// <summary>
    /// Same reserve contract for 28-byte items. 153391689 × 28 = 4294967292, the largest multiple
    /// of 28 that fits in 32 bits.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ReserveItems(ItemVector* self, uint _Capacity)
    {
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (153391689u < _Capacity)
        {
            ThrowItemVectorTooLong();
        }

        ScopedBuffer28* storage = AllocateItems((LocaleSlot60*)self, _Capacity);
        *(ScopedBuffer28**)((nint)self + 4) = storage;
        *(ScopedBuffer28**)((nint)self + 8) = storage;
        *(int*)((nint)self + 12) = (int)((int)_Capacity * 28 + (nint)storage);
        return true;
    }

    /// <summary>
    /// Destroys each item, frees the block, then zeroes first, last and capacity end.
    /// </summary>
    internal static void ClearItems(ItemVector* self)
    {
        ScopedBuffer28* first = *(ScopedBuffer28**)((nint)self + 4);
        if (first != null)
        {
            ScopedBuffer28* last = *(ScopedBuffer28**)((nint)self + 8);
            for (ScopedBuffer28* item = first; item != last; item = (ScopedBuffer28*)((nint)item + 28))
            {
                DestroyItem(item, 0u);
            }

            delete(*(void**)((nint)self + 4));
        }

        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    internal static void ResetItemState(ItemState* self)
    {
    }

    internal static OcHandle* GetItemsBegin(ItemVector* self, OcHandle* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static void DestroyItemRange(ItemVector* self, ScopedBuffer28* _First, ScopedBuffer28* _Last)
    {
        ScopedBuffer28* item = _First;
        if (_First != _Last)
        {
            do
            {
                DestroyItem(item, 0u);
                item = (ScopedBuffer28*)((nint)item + 28);
            }
            while (item != _Last);
        }
    }

    internal static void FreeItemBlock(LocaleSlot60* self, ScopedBuffer28* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Copies [_First, _Last) to the range that ends at _Dest, working from the last element toward
    /// the first. This order lets the destination overlap the source's tail when elements shift
    /// toward higher addresses. Returns the destination's new start.
    /// </summary>
    internal static ScopedBuffer28* CopyItemsBackward(ScopedBuffer28* _First, ScopedBuffer28* _Last, ScopedBuffer28* _Dest)
    {
        ScopedBuffer28* destination = _Dest;
        ScopedBuffer28* source = _Last;
        if (_First != _Last)
        {
            do
            {
                // Both pointers step back before each assignment, so the one-past-end pointers are
                // never dereferenced.
                source = (ScopedBuffer28*)((nint)source - 28);
                destination = (ScopedBuffer28*)((nint)destination - 28);
                AssignItem(destination, source);
            }
            while (source != _First);
        }

        return destination;
    }

    internal static int* GetNullPointer(IndexKey self)
    {
        return null;
    }

    /// <summary>
    /// Same construct-then-guard pattern for 28-byte items.
    /// </summary>
    internal static void ConstructItemAt(LocaleSlot60* self, ScopedBuffer28* _Ptr, ScopedBuffer28* _Val)
    {
        void* place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                CopyItem(_Ptr, _Val);
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, place);
            }
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotEqualItemKey(ItemKey* self, ItemKey* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    /// <summary>
    /// The character pointer sits at offset 4, and each step moves it 2 bytes, one UTF-16 unit.
    /// </summary>
    internal static IndexKey* AdvanceWideChar(IndexKey* self)
    {
        *(int*)((nint)self + 4) = unchecked(*(int*)((nint)self + 4) + 2);
        return self;
    }

    /// <summary>
    /// The offset is doubled into bytes, so _Off=3 moves 6 bytes and a negative offset moves
    /// backward.
    /// </summary>
    internal static IndexKey* AdvanceWideCharBy(IndexKey* self, int _Off)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + (_Off << 1);
        return self;
    }

    internal static char* GetCharPointer(IndexKey* self)
    {
        return *(char**)((nint)self + 4);
    }

    internal static char* GetBstrValue(BstrWrapper* self)
    {
        return *(char**)self;
    }

    /// <summary>
    /// Replaces the stored pointer without freeing any earlier BSTR, so the caller must release the
    /// old one.
    /// </summary>
    internal static BstrWrapper* AssignBstr(BstrWrapper* self, char* pSrc)
    {
        if (pSrc == null)
        {
            *(int*)self = 0;
        }
        else
        {
            // The copy is stored before the null check, so the field holds null if allocation
            // fails.
            char* copy = SysAllocString(pSrc);
            *(char**)self = copy;
            // On failure, ThrowOnHResult is passed the code it maps to an MFC memory exception.
            if (copy == null)
            {
                ThrowOnHResult(-2147024882);
            }
        }

        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSameWideStringPointer(IndexKey* self, IndexKey* _Right)
    {
        return *(int*)((nint)self + 4) == *(int*)((nint)_Right + 4);
    }

    internal static _Iterator_base_secure* ResetSecureIteratorBase(_Iterator_base_secure* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Resets the list head part, then clears the character pointer at offset 4.
    /// </summary>
    internal static IndexKey* DetachBuffer(IndexKey* self)
    {
        ResetListHead((ListHead*)self);
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStringEqual(HandleValue4* str1, HandleValue4* str2)
    {
        return CompareText(str1, GetStringPointer((StringBuffer*)str2)) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStringEqual(HandleValue4* str1, char* psz2)
    {
        return CompareText(str1, psz2) != 0;
    }

    /// <summary>
    /// The span is shifted right by 3 to count 8-byte elements. For example, 24 bytes gives 3.
    /// </summary>
    internal static uint GetElementCount(StringBuffer16* self)
    {
        return (uint)((*(int*)((nint)self + 8) - *(int*)((nint)self + 4)) >> 3);
    }

    internal static _AADOC_ITEM* GetElementAt(StringBuffer16* self, uint _Pos)
    {
        return (_AADOC_ITEM*)((int)(_Pos * 8u) + *(int*)((nint)self + 4));
    }

    /// <summary>
    /// Resizing without a fill character pads any new positions with a null character.
    /// </summary>
    internal static void ResizeWideString(CharAllocator* self, uint _Newsize)
    {
        ResizeWideString(self, _Newsize, '\0');
    }

    /// <summary>
    /// Address arithmetic only, with 2 bytes per character and no range check.
    /// </summary>
    internal static char* GetCharAt(CharAllocator* self, uint _Pos)
    {
        return (char*)((int)(_Pos * 2u) + *(int*)((nint)self + 4));
    }

    /// <summary>
    /// Each slot is a 4-byte pointer. GetPointerAt(p, 2) returns first+8.
    /// </summary>
    internal static sbyte** GetPointerAt(PointerRangeAllocator* self, uint _Pos)
    {
        return (sbyte**)((int)(_Pos * 4u) + *(int*)((nint)self + 4));
    }

    internal static DocumentCursor* GetFirstDocumentRef(PermanentDocAllocator* self, DocumentCursor* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static DocumentCursor* GetLastDocumentRef(PermanentDocAllocator* self, DocumentCursor* result)
    {
        *(int*)result = *(int*)((nint)self + 8);
        return result;
    }

    internal static HandleCursor* GetFirstHandleIterator(TitleAllocator* self, HandleCursor* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static HandleCursor* GetLastHandleIterator(TitleAllocator* self, HandleCursor* result)
    {
        *(int*)result = *(int*)((nint)self + 8);
        return result;
    }

    /// <summary>
    /// Resets the base iterator, then clears the extra flag byte at offset 4.
    /// </summary>
    internal static StringIterator* ResetStringIterator(StringIterator* self)
    {
        ResetIterator((StringSequence.iterator*)self);
        *(sbyte*)((nint)self + 4) = 0;
        return self;
    }

    internal static wpsWOdm_PermanentDocument_class** GetDocumentPointer(DocumentCursor* self)
    {
        return *(wpsWOdm_PermanentDocument_class***)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotEqualHandle(EqualityHandle* self, EqualityHandle* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    internal static NativeHandle4* GetHandleValue(HandleCursor* self)
    {
        return *(NativeHandle4**)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotEqualBlockKey(BlockKey* self, BlockKey* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    internal static void ResetQueueState(NodeAllocatorC* self)
    {
    }

    internal static LocaleSlot64* ReturnGroupIterator(LocaleSlot64* self)
    {
        return self;
    }

    [SpecialName]
    internal static LocaleSlot64* CopyAssignGroupIterator(LocaleSlot64* self, LocaleSlot64* other)
    {
        return self;
    }

    internal static void ResetVariantState(VariantState* self)
    {
    }

    /// <summary>
    /// Fill-construct. Copies the single value *_Val into _Count consecutive pointer slots starting
    /// at _Ptr. A zero count writes nothing.
    /// </summary>
    internal static sbyte** CopyPointerRange(PointerRangeAllocator* self, sbyte** _Ptr, uint _Count, sbyte** _Val)
    {
        uint remaining = _Count;
        sbyte** target = _Ptr;
        if (0 < _Count)
        {
            do
            {
                *(int*)target = *(int*)_Val;
                remaining--;
                target = (sbyte**)((nint)target + 4);
            }
            while (remaining > 0);
        }

        // Returns the end of the filled range, _Ptr + _Count×4. It is computed from the original
        // arguments, not from the loop cursor.
        return (sbyte**)((int)(_Count * 4u) + (nint)_Ptr);
    }

    internal static void ResetWeakState(WeakState* self)
    {
    }

    /// <summary>
    /// Clears a vector of 28-byte buffers in the same way as ClearItems: destroy each one, free the
    /// block, and zero the pointers.
    /// </summary>
    internal static void ClearBlockVector(RangeAllocatorBase* self)
    {
        LocaleBuffer28* first = *(LocaleBuffer28**)((nint)self + 4);
        if (first != null)
        {
            LocaleBuffer28* last = *(LocaleBuffer28**)((nint)self + 8);
            for (LocaleBuffer28* item = first; item != last; item = (LocaleBuffer28*)((nint)item + 28))
            {
                DestroyLocaleBuffer(item, 0u);
            }

            delete(*(void**)((nint)self + 4));
        }

        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    internal static void ResetMapState(MapState* self)
    {
    }

    internal static void ResetRangeState(AllocatorD* self)
    {
    }

    internal static LocaleSlot84* ReturnCursorState(LocaleSlot84* self)
    {
        return self;
    }

    internal static void ResetReleaseState(AllocatorE* self)
    {
    }

    internal static LocaleSlot88* ReturnReturnState(LocaleSlot88* self)
    {
        return self;
    }

    /// <summary>
    /// Same fill-construct as CopyPointerRange, for document pointers.
    /// </summary>
    internal static wpsWOdm_PermanentDocument_class** CopyDocumentPointers(PermanentDocAllocator* self, wpsWOdm_PermanentDocument_class** _Ptr, uint _Count, wpsWOdm_PermanentDocument_class** _Val)
    {
        uint remaining = _Count;
        wpsWOdm_PermanentDocument_class** target = _Ptr;
        if (0 < _Count)
        {
            do
            {
                *(int*)target = *(int*)_Val;
                remaining--;
                target = (wpsWOdm_PermanentDocument_class**)((nint)target + 4);
            }
            while (remaining > 0);
        }

        return (wpsWOdm_PermanentDocument_class**)((int)(_Count * 4u) + (nint)_Ptr);
    }

    internal static void ResetResultState(ResultState* self)
    {
    }

    /// <summary>
    /// Handles are 4-byte elements. Each is destroyed before the block is freed and the pointers
    /// are zeroed.
    /// </summary>
    internal static void ClearHandleVector(TitleAllocator* self)
    {
        NativeHandle4* first = *(NativeHandle4**)((nint)self + 4);
        if (first != null)
        {
            NativeHandle4* last = *(NativeHandle4**)((nint)self + 8);
            for (NativeHandle4* item = first; item != last; item = (NativeHandle4*)((nint)item + 4))
            {
                DestroyHandle(item, 0u);
            }

            delete(*(void**)((nint)self + 4));
        }

        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    internal static void ResetResetState(ResetState* self)
    {
    }

    /// <summary>
    /// The count is ignored, and one delete releases the tree node.
    /// </summary>
    internal static void FreeTreeNode(AllocatorG* self, TreeBase._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static void ResetTreeNode(AllocatorG* self, TreeBase._Node* _Ptr)
    {
    }

    /// <summary>
    /// Writes the node pointer only when the target slot is non-null, matching AssignNodePointer.
    /// </summary>
    internal static void AssignTreeNodePointer(AllocatorF* self, TreeBase._Node** _Ptr, TreeBase._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    internal static void ResetTreeNodePointer(AllocatorF* self, TreeBase._Node** _Ptr)
    {
    }
}
