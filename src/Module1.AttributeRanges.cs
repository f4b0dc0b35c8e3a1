internal partial class Module1
{
   /// <summary>
   /// Wraps memcpy_s so callers need no error check: a result of 0 or 80 returns normally, 12
   /// raises AfxThrowMemoryException, and any other nonzero result raises
   /// AfxThrowInvalidArgException.
   /// </summary>
   internal static unsafe void CopyMemorySafe(void* _S1, uint _S1max, void* _S2, uint _N)
    {
        int error = memcpy_s(_S1, _S1max, _S2, _N);
        if (error == 0 || error == 80)
        {
            return;
        }
        if (error == 12)
        {
            AfxThrowMemoryException();
        }
        AfxThrowInvalidArgException();
    }
   /// <summary>
   /// Moves nCount 36-byte title blocks between pElements and the archive, in the direction set by
   /// the archive's mode bit, split into chunks. A zero count moves nothing. A null buffer is
   /// rejected only when nCount is nonzero.
   /// </summary>
   internal static unsafe void WriteTitleBlocks(CArchive* ar, wpsWOdm_TitleBlock_stc* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remainingToRead;
        uint remainingToWrite;
        uint readChunk;
        wpsWOdm_TitleBlock_stc* readTarget;
        uint writeChunk;
        wpsWOdm_TitleBlock_stc* writeSource;
        uint expectedBytes;
        uint readBytes;
        // Bit 0 of the int at offset 24 of the archive selects the direction: clear hands the
        // blocks to eza, set has eyz fill them. SerializeTitleBlocks tests the same bit, so the
        // count and the blocks always travel the same way.
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            remainingToWrite = (uint)nCount;
            writeSource = pElements;
            if ((uint)nCount > 0u)
            {
                do
                {
                    // 59652323 elements × 36 bytes = 2147483628 bytes, the largest whole number of
                    // 36-byte blocks below int.MaxValue, so the byte count stays positive when it
                    // is cast to int to advance the pointer. Example: nCount = 100000000 is moved
                    // as a chunk of 59652323 and then a chunk of 40347677.
                    if (remainingToWrite < 59652323u)
                    {
                        writeChunk = remainingToWrite;
                    }
                    else
                    {
                        writeChunk = 59652323u;
                    }
                    uint writeBytes = writeChunk * 36u;
                    eza(ar, (void*)writeSource, writeBytes);
                    remainingToWrite = remainingToWrite - writeChunk;
                    // Advances the source by the bytes just passed on, so the next chunk starts at
                    // the first block not yet sent.
                    writeSource = (wpsWOdm_TitleBlock_stc*)((int)writeBytes + (nint)writeSource);
                } while (remainingToWrite > 0u);
            }
        }
        else
        {
            remainingToRead = (uint)nCount;
            readTarget = pElements;
            if ((uint)nCount > 0u)
            {
                do
                {
                    if (remainingToRead < 59652323u)
                    {
                        readChunk = remainingToRead;
                    }
                    else
                    {
                        readChunk = 59652323u;
                    }
                    readBytes = readChunk * 36u;
                    expectedBytes = readBytes;
                    // A result that differs from the requested byte count is reported as archive
                    // exception code 3. Blocks not yet reached are left as they were.
                    if (eyz(ar, (void*)readTarget, expectedBytes) != expectedBytes)
                    {
                        AfxThrowArchiveException(3, 0);
                        return;
                    }
                    remainingToRead = remainingToRead - readChunk;
                    readTarget = (wpsWOdm_TitleBlock_stc*)((int)readBytes + (nint)readTarget);
                } while (remainingToRead > 0u);
            }
        }
    }
   /// <summary>
   /// Serializes a title-block list as a count followed by the raw blocks. On store, the count at
   /// offset 8 of the list goes out through ezc. On load, ezb reads the count and dmp is called
   /// with it and -1 before any block is read.
   /// </summary>
   internal static unsafe void SerializeTitleBlocks(TitleBlockList* list, CArchive* archive)
    {
        if ((*(int*)((nint)archive + 24) & 1) == 0)
        {
            ezc(archive, (uint)(*(int*)((nint)list + 8)));
        }
        else
        {
            uint count;
            count = ezb(archive);
            dmp(list, (int)count, -1);
        }
        // Runs in both directions. The data pointer (offset 4) and the count (offset 8) are read
        // only after dmp has returned, so a load uses the buffer and count the list holds after
        // dmp, not the values it held before.
        WriteTitleBlocks(archive, *(wpsWOdm_TitleBlock_stc**)((nint)list + 4), *(int*)((nint)list + 8));
    }
   /// <summary>
   /// Passes straight to the byte-wise IsEqualGUID below: 1 for equal GUIDs, 0 otherwise.
   /// </summary>
   internal static unsafe int AreGuidsEqual(_GUID* guidOne, _GUID* guidOther)
    {
        return IsEqualGUID(guidOne, guidOther);
    }
   internal static unsafe void SerializeObject(CObject* obj, CArchive* ar)
    {

    }
   internal static unsafe void ReleaseLocaleFacet(std.locale.facet* facet)
    {
        RegisterFacet(facet);
    }
   /// <summary>
   /// Compares the two 16-byte GUIDs one byte at a time and stops at the first difference. It
   /// returns 1 only when all 16 bytes match, the same answer InlineIsEqualGUID gives with four
   /// 32-bit comparisons.
   /// </summary>
   internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        byte* left = (byte*)rguid1;
        byte* right = (byte*)rguid2;
        for (uint index = 0u; index < 16u; index++)
        {
            if (left[index] != right[index])
            {
                return 0;
            }
        }
        return 1;
    }
   /// <summary>
   /// Zeroes the first 32-bit field and returns the same pointer, so the call can be used as an
   /// initializing expression. ResetAtlSlot, ResetSafeAllocaSlot and the other Reset helpers follow
   /// the same pattern.
   /// </summary>
   internal static unsafe ATL.bu* InitializeAtlBuffer(ATL.bu* buffer)
    {
        *(int*)buffer = 0;
        return buffer;
    }
   /// <summary>
   /// Reinterprets the slot's own address as an ICatRegister** without reading it.
   /// GetAtlSlotPointer, by contrast, reads the pointer stored in the slot.
   /// </summary>
   internal static unsafe ICatRegister** CastToCatRegisterPtr(ATL.cz* slot)
    {
        return (ICatRegister**)slot;
    }
   internal static unsafe ATL.da* GetAtlSlotPointer(ATL.cz* slot)
    {
        return *(ATL.da**)slot;
    }
   /// <summary>
   /// Returns lp itself with no conversion or copy, so the result lives exactly as long as lp.
   /// OLE2CT_EX and T2OLE_EX behave the same way.
   /// </summary>
   internal static unsafe char* OLE2T_EX(char* lp, uint size)
    {
        return lp;
    }
   /// <summary>
   /// Applies the same error mapping as CopyMemorySafe to wcscat_s: 0 and 80 return quietly, 12
   /// throws a memory exception, anything else an invalid-argument exception.
   /// </summary>
   internal static unsafe void ConcatenateStringSafe(char* _Dst, uint _SizeInChars, char* _Src)
    {
        int error = wcscat_s(_Dst, _SizeInChars, _Src);
        if (error == 0 || error == 80)
        {
            return;
        }
        if (error == 12)
        {
            AfxThrowMemoryException();
        }
        AfxThrowInvalidArgException();
    }
   internal static unsafe ATL.bv* ResetAtlSlot(ATL.bv* slot)
    {
        *(int*)slot = 0;
        return slot;
    }
   internal static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.cj* ResetSafeAllocaSlot(ATL._ATL_SAFE_ALLOCA_IMPL.cj* slot)
    {
        *(int*)slot = 0;
        return slot;
    }
   /// <summary>
   /// Turns the thread's last Win32 error into an HRESULT, using the same mapping as
   /// HRESULT_FROM_WIN32.
   /// </summary>
   internal static int GetLastErrorAsHResult()
    {
        uint error;
        error = GetLastError();
        uint result;
        // Codes that are zero or negative when read as int pass through unchanged. That covers 0
        // for success and codes whose top bit is already set. A positive code keeps its low 16
        // bits and gains the 0x80070000 prefix (2147942400). Example: error 5 becomes 0x80070005,
        // which is negative as an int.
        if ((int)error <= 0)
        {
            result = error;
        }
        else
        {
            result = error & 65535u | 2147942400u;
        }
        return (int)result;
    }
   internal static unsafe char* OLE2CT_EX(char* lp, uint size)
    {
        return lp;
    }
   internal static unsafe char* T2OLE_EX(char* lp, uint size)
    {
        return lp;
    }
   internal static unsafe ITypeLib** CastToTypeLibPtr(ATL.db* slot)
    {
        return (ITypeLib**)slot;
    }
   /// <summary>
   /// Clears the stored BSTR pointer field and returns the wrapper. The string the field referred
   /// to is not passed to any free call here.
   /// </summary>
   internal static unsafe ATL.BstrWrapper* ResetBstr(ATL.BstrWrapper* bstr)
    {
        *(int*)bstr = 0;
        return bstr;
    }
   internal static unsafe ATL.dd* GetTypeLibSlot(ATL.db* slot)
    {
        return *(ATL.dd**)slot;
    }
   internal static unsafe char** CastToWideCharPtr(ATL.BstrWrapper* bstr)
    {
        return (char**)bstr;
    }
   internal static unsafe bool IsBstrNull(ATL.BstrWrapper* bstr, int nNull)
    {
        return *(int*)bstr != 0;
    }
   /// <summary>
   /// Uses the same error mapping as CopyMemorySafe, but hands the wcsncpy_s result back, so a
   /// caller can tell a plain 0 from 80.
   /// </summary>
   internal static unsafe int CopyStringSafe(char* _Dest, uint _SizeInChars, char* _Source, uint _Count)
    {
        int error;
        error = wcsncpy_s(_Dest, _SizeInChars, _Source, _Count);
        if (error == 0 || error == 80)
        {
            return error;
        }
        if (error == 12)
        {
            AfxThrowMemoryException();
        }
        AfxThrowInvalidArgException();
        return 0;
    }
   /// <summary>
   /// Reads the BSTR pointer held in the wrapper's first field and returns its length in characters
   /// from SysStringLen, which gives 0 for a null BSTR.
   /// </summary>
   internal static unsafe uint GetBstrLength(ATL.BstrWrapper* bstr)
    {
        return SysStringLen(*(char**)bstr);
    }
   internal static unsafe ITypeLib* GetTypeLibPointer(ATL.db* slot)
    {
        return *(ITypeLib**)slot;
    }
   /// <summary>
   /// Compares the GUIDs as four 32-bit words at offsets 0, 4, 8 and 12. Any mismatch yields 0; a
   /// full match yields 1.
   /// </summary>
   internal static unsafe int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        int result;
        if (*(int*)rguid1 == *(int*)rguid2 && *(int*)((nint)rguid1 + 4) == *(int*)((nint)rguid2 + 4) && *(int*)((nint)rguid1 + 8) == *(int*)((nint)rguid2 + 8) && *(int*)((nint)rguid1 + 12) == *(int*)((nint)rguid2 + 12))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }
   /// <summary>
   /// The vectors handled here keep the first-element pointer at offset 4 and the one-past-last
   /// pointer at offset 8. This copies the first pointer into the single-field iterator result and
   /// returns result.
   /// </summary>
   internal static unsafe std.AttributeKey* GetFirstIteratorCopy(std.EnvironmentInfoVector* vector, std.AttributeKey* result)
    {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }
   /// <summary>
   /// Copies the one-past-last pointer from offset 8. An iterator from the matching GetFirst call
   /// stops when it compares equal to this value.
   /// </summary>
   internal static unsafe std.AttributeKey* GetLastIteratorCopy(std.EnvironmentInfoVector* vector, std.AttributeKey* result)
    {
        *(int*)result = *(int*)((nint)vector + 8);
        return result;
    }
   internal static unsafe std.dp* ResetDpIterator(std.dp* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }
   internal static unsafe std.sc* GetFirstSliceCopy(std.dr* vector, std.sc* result)
    {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }
   internal static unsafe std.sc* GetLastSliceCopy(std.dr* vector, std.sc* result)
    {
        *(int*)result = *(int*)((nint)vector + 8);
        return result;
    }
   internal static unsafe std.sd* GetFirstRangeCopy(std.ds* vector, std.sd* result)
    {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }
   internal static unsafe std.sd* GetLastRangeCopy(std.ds* vector, std.sd* result)
    {
        *(int*)result = *(int*)((nint)vector + 8);
        return result;
    }
   internal static unsafe std.se* GetFirstBucketCopy(std.dt* vector, std.se* result)
    {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }
   internal static unsafe std.se* GetLastBucketCopy(std.dt* vector, std.se* result)
    {
        *(int*)result = *(int*)((nint)vector + 8);
        return result;
    }
   /// <summary>
   /// Counts 4-byte elements: it takes the byte distance from the pointer at offset 4 to the one at
   /// offset 8 and shifts it right by 2. Example: begin 0x1000 and end 0x1010 give 16 &gt;&gt; 2 =
   /// 4.
   /// </summary>
   internal static unsafe uint GetElementCount(std.ei* vector)
    {
        return (uint)((*(int*)((nint)vector + 8) - *(int*)((nint)vector + 4)) >> 2);
    }
   /// <summary>
   /// Pointer arithmetic on int* scales _Pos by 4, so position 3 lies 12 bytes past the first
   /// element. The caller must keep _Pos below GetElementCount.
   /// </summary>
   internal static unsafe int* GetElementAddress(std.ei* vector, uint _Pos)
    {
        return *(int**)((nint)vector + 4) + _Pos;
    }
   internal static unsafe std.AttributeKey* ResetIteratorState(std.AttributeKey* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }
   /// <summary>
   /// Dereferences the pointer stored in the iterator and yields the element it currently refers
   /// to.
   /// </summary>
   internal static unsafe _PWEnvironmentInfo_stc* GetEnvironmentInfoPtr(std.AttributeKey* iterator)
    {
        return *(_PWEnvironmentInfo_stc**)iterator;
    }
   internal static unsafe std.AttributeCursor* ResetBlIterator(std.AttributeCursor* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }
   internal static unsafe std.se* ResetSeIterator(std.se* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }
   internal static unsafe CAmpBindingsDataAcc* GetBindingsDataPtr(std.se* iterator)
    {
        return *(CAmpBindingsDataAcc**)iterator;
    }
   /// <summary>
   /// Compares only the first 32-bit field of each iterator, that is, the positions they hold. The
   /// other Is/Are comparison helpers below work the same way.
   /// </summary>
   internal static unsafe bool IsSaValueEqual(std.sa* left, std.sa* _Right)
    {
        return *(int*)left == *(int*)_Right;
    }
   internal static unsafe std.sd* ResetSdIterator(std.sd* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }
   internal static unsafe CAmpClassNamesDataAcc* GetClassNamesDataPtr(std.sd* iterator)
    {
        return *(CAmpClassNamesDataAcc**)iterator;
    }
   internal static unsafe bool IsRzEqual(std.rz* left, std.rz* _Right)
    {
        return *(int*)left == *(int*)_Right;
    }
   internal static unsafe bool IsRyNotEqual(std.ry* left, std.ry* _Right)
    {
        return *(int*)left != *(int*)_Right;
    }
   /// <summary>
   /// Writes *_Val into _Count consecutive ints starting at _Ptr, rereading *_Val on each pass. It
   /// returns the address just past the last int written. A zero count writes nothing and returns
   /// _Ptr. Example: _Count 3 fills _Ptr[0..2] and returns _Ptr + 3, which is 12 bytes on.
   /// </summary>
   internal static unsafe int* FillElementRange(std.ei* vector, int* _Ptr, uint _Count, int* _Val)
    {
        int* current;
        uint remaining = _Count;
        current = _Ptr;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining = remaining - 1u;
                current = (int*)((nint)current + 4);
            } while (remaining > 0u);
        }
        return (int*)((int)(_Count * 4u) + (nint)_Ptr);
    }
   internal static unsafe bool IsSaNotEqual(std.sa* left, std.sa* _Right)
    {
        return *(int*)left != *(int*)_Right;
    }
   /// <summary>
   /// Copies the 40-byte elements in [_First, _Last) into slots ending at _Dest, walking from the
   /// last element down to the first and calling fdd(target, source) for each. Going back to front
   /// keeps an overlapping move toward higher addresses from overwriting sources not yet copied. It
   /// returns the new start of the destination, which is _Dest itself for an empty range.
   /// </summary>
   internal static unsafe CAmpAttributeNamesDataAcc* MoveBackAttributeNames(CAmpAttributeNamesDataAcc* _First, CAmpAttributeNamesDataAcc* _Last, CAmpAttributeNamesDataAcc* _Dest)
    {
        CAmpAttributeNamesDataAcc* source;
        CAmpAttributeNamesDataAcc* target = _Dest;
        source = _Last;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                source = (CAmpAttributeNamesDataAcc*)((nint)source - 40);
                target = (CAmpAttributeNamesDataAcc*)((nint)target - 40);
                fdd(target, source);
            } while ((nint)source != (nint)_First);
        }
        return target;
    }
   /// <summary>
   /// Uses the same back-to-front walk as MoveBackAttributeNames, with a 132-byte stride and fde
   /// called for each element.
   /// </summary>
   internal static unsafe _PWAttributeReference_stc* MoveBackAttributeReferences(_PWAttributeReference_stc* _First, _PWAttributeReference_stc* _Last, _PWAttributeReference_stc* _Dest)
    {
        _PWAttributeReference_stc* source;
        _PWAttributeReference_stc* target = _Dest;
        source = _Last;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                source = (_PWAttributeReference_stc*)((nint)source - 132);
                target = (_PWAttributeReference_stc*)((nint)target - 132);
                fde(target, source);
            } while ((nint)source != (nint)_First);
        }
        return target;
    }
   /// <summary>
   /// Uses the back-to-front walk with a 36-byte stride, calling fdf for each element.
   /// </summary>
   internal static unsafe CAmpClassNamesDataAcc* MoveBackClassNames(CAmpClassNamesDataAcc* _First, CAmpClassNamesDataAcc* _Last, CAmpClassNamesDataAcc* _Dest)
    {
        CAmpClassNamesDataAcc* source;
        CAmpClassNamesDataAcc* target = _Dest;
        source = _Last;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                source = (CAmpClassNamesDataAcc*)((nint)source - 36);
                target = (CAmpClassNamesDataAcc*)((nint)target - 36);
                fdf(target, source);
            } while ((nint)source != (nint)_First);
        }
        return target;
    }
   /// <summary>
   /// Uses the back-to-front walk with a 56-byte stride, calling fdc for each element.
   /// </summary>
   internal static unsafe CAmpBindingsDataAcc* MoveBackBindings(CAmpBindingsDataAcc* _First, CAmpBindingsDataAcc* _Last, CAmpBindingsDataAcc* _Dest)
    {
        CAmpBindingsDataAcc* source;
        CAmpBindingsDataAcc* target = _Dest;
        source = _Last;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                source = (CAmpBindingsDataAcc*)((nint)source - 56);
                target = (CAmpBindingsDataAcc*)((nint)target - 56);
                fdc(target, source);
            } while ((nint)source != (nint)_First);
        }
        return target;
    }
   /// <summary>
   /// Copies the ints in [_First, _Last) to _Ptr with memmove_s, which allows overlapping ranges.
   /// It returns the address just past the copied block. The destination size passed equals the
   /// byte count copied. Example: 5 ints copy 20 bytes and return _Ptr + 5.
   /// </summary>
   internal static unsafe int* AppendElementRange(std.ei* vector, int* _First, int* _Last, int* _Ptr)
    {
        int byteCount;
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        byteCount = (int)count * 4;
        nint end = byteCount + (nint)_Ptr;
        if (count > 0u)
        {
            memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return (int*)end;
    }
   /// <summary>
   /// Copies [_First, _Last) so that the block ends at _Dest, and returns the block's new start;
   /// memmove_s handles overlap. Example: 4 ints with _Dest at 0x2010 copy 16 bytes to 0x2000. An
   /// empty range copies nothing and returns _Dest.
   /// </summary>
   internal static unsafe int* MoveElementRangeBack(int* _First, int* _Last, int* _Dest)
    {
        int byteCount;
        int* start;
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        byteCount = count * 4;
        start = (int*)((nint)_Dest - byteCount);
        if (count > 0)
        {
            memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return start;
    }
   /// <summary>
   /// Steps the stored pointer by 56 bytes, the bindings element size also used by MoveBackBindings
   /// and ClearBindingsRange.
   /// </summary>
   internal static unsafe std.se* AdvanceBucketPointer(std.se* iterator)
    {
        *(int*)iterator = *(int*)iterator + 56;
        return iterator;
    }
   /// <summary>
   /// Copy-constructs *_Val into the storage at _Ptr through fcz when _Ptr is not null. The
   /// constructed flag is set only after that call returns, so if fcz throws, the finally block
   /// passes the storage to delete(target, place) before the exception moves on. A null _Ptr does
   /// nothing.
   /// </summary>
   internal static unsafe void ConstructAttributeNamesAt(std.LocaleSlot40* allocator, CAmpAttributeNamesDataAcc* _Ptr, CAmpAttributeNamesDataAcc* _Val)
    {
        CAmpAttributeNamesDataAcc* target;
        void* place = (void*)_Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                fcz(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, place);
            }
        }
    }
   /// <summary>
   /// Same construct-or-release pattern as ConstructAttributeNamesAt, using CopyPWAttributeReference.
   /// </summary>
   internal static unsafe void ConstructAttributeReferencesAt(std.LocaleSlot44* allocator, _PWAttributeReference_stc* _Ptr, _PWAttributeReference_stc* _Val)
    {
        _PWAttributeReference_stc* target;
        void* place = (void*)_Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                CopyPWAttributeReference(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, place);
            }
        }
    }
   /// <summary>
   /// Same construct-or-release pattern, using fda on 36-byte class-name elements.
   /// </summary>
   internal static unsafe void ConstructClassNamesAt(std.LocaleSlot48* allocator, CAmpClassNamesDataAcc* _Ptr, CAmpClassNamesDataAcc* _Val)
    {
        CAmpClassNamesDataAcc* target;
        void* place = (void*)_Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                fda(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, place);
            }
        }
    }
   /// <summary>
   /// Same construct-or-release pattern, using fdb on 56-byte bindings elements.
   /// </summary>
   internal static unsafe void ConstructBindingsAt(std.LocaleSlot52* allocator, CAmpBindingsDataAcc* _Ptr, CAmpBindingsDataAcc* _Val)
    {
        CAmpBindingsDataAcc* target;
        void* place = (void*)_Ptr;
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                fdb(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, place);
            }
        }
    }
   /// <summary>
   /// Advances the stored pointer by 36 bytes. AdvanceSdBy36 does the same for std.sd iterators,
   /// matching the 36-byte class-name stride.
   /// </summary>
   internal static unsafe std.AttributeKey* AdvanceIteratorBy36(std.AttributeKey* iterator)
    {
        *(int*)iterator = *(int*)iterator + 36;
        return iterator;
    }
   internal static unsafe std.sd* AdvanceSdBy36(std.sd* iterator)
    {
        *(int*)iterator = *(int*)iterator + 36;
        return iterator;
    }
   internal static unsafe bool AreRzValuesDifferent(std.rz* left, std.rz* _Right)
    {
        return *(int*)left != *(int*)_Right;
    }
   internal static unsafe _PWAttributeReference_stc* GetReferenceDataPtr(std.sc* iterator)
    {
        return *(_PWAttributeReference_stc**)iterator;
    }
   /// <summary>
   /// Steps by 132 bytes, the attribute-reference element size also used by
   /// MoveBackAttributeReferences and ClearSliceRange.
   /// </summary>
   internal static unsafe std.sc* AdvanceSliceBy132(std.sc* iterator)
    {
        *(int*)iterator = *(int*)iterator + 132;
        return iterator;
    }
   internal static unsafe bool AreDqValuesDifferent(std.dq* left, std.dq* _Right)
    {
        return *(int*)left != *(int*)_Right;
    }
   /// <summary>
   /// Steps by 40 bytes, the attribute-name element size.
   /// </summary>
   internal static unsafe std.dp* AdvanceDpBy40(std.dp* iterator)
    {
        *(int*)iterator = *(int*)iterator + 40;
        return iterator;
    }
   internal static unsafe CAmpAttributeNamesDataAcc* GetAttributeNamesDataPtr(std.dp* iterator)
    {
        return *(CAmpAttributeNamesDataAcc**)iterator;
    }
   internal static unsafe bool AreDqValuesEqual(std.dq* left, std.dq* _Right)
    {
        return *(int*)left == *(int*)_Right;
    }
   internal static unsafe std.dp* GetFirstNameRangeCopy(std.dn* vector, std.dp* result)
    {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }
   internal static unsafe std.dp* GetLastNameRangeCopy(std.dn* vector, std.dp* result)
    {
        *(int*)result = *(int*)((nint)vector + 8);
        return result;
    }
   internal static unsafe void ReleaseElementBuffer(std.LocaleSlot28* allocator, int* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
   internal static unsafe std.fx* CopyAllocatorRef(std.fx* allocator, std.LocaleSlot28* source)
    {
        return allocator;
    }
   internal static unsafe std.LocaleSlot28* GetAllocatorRef(std.LocaleSlot28* allocator)
    {
        return allocator;
    }
   internal static unsafe void ReleaseAllocatorNoOp(std.fx* allocator)
    {

    }
   /// <summary>
   /// 1073741823 × 4 = 4294967292, the largest count of 4-byte elements whose byte size still fits
   /// in 32 bits. This allocator type is the one ReleaseElementBuffer uses for int buffers.
   /// </summary>
   internal static unsafe uint GetAllocatorMaxSize(std.LocaleSlot28* allocator)
    {
        return 1073741823u;
    }
   internal static unsafe void ReleaseFlNoOp(std.fl* allocator)
    {

    }
   /// <summary>
   /// Calls fdk(current, 0) on each 132-byte element from _First up to, but not including, _Last.
   /// An empty range does nothing.
   /// </summary>
   internal static unsafe void ConstructSliceRange(std.dr* vector, _PWAttributeReference_stc* _First, _PWAttributeReference_stc* _Last)
    {
        _PWAttributeReference_stc* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                fdk(current, 0u);
                current = (_PWAttributeReference_stc*)((nint)current + 132);
            } while ((nint)current != (nint)_Last);
        }
    }
   internal static unsafe void ReleaseAttributeReferenceBuffer(std.LocaleSlot44* allocator, _PWAttributeReference_stc* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
   /// <summary>
   /// When the vector holds a buffer (a nonzero pointer at offset 4), calls fdk(current, 0) on
   /// every element from offset 4 up to offset 8, then frees the buffer. The three fields at
   /// offsets 4, 8 and 12 are zeroed in every case, so calling it again on the emptied vector
   /// changes nothing.
   /// </summary>
   internal static unsafe void ClearSliceRange(std.dr* vector)
    {
        _PWAttributeReference_stc* current;
        _PWAttributeReference_stc* end;
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u)
        {
            end = *(_PWAttributeReference_stc**)((nint)vector + 8);
            current = (_PWAttributeReference_stc*)first;
            if ((nint)current != (nint)end)
            {
                do
                {
                    fdk(current, 0u);
                    current = (_PWAttributeReference_stc*)((nint)current + 132);
                } while ((nint)current != (nint)end);
            }
            // The buffer is freed only after the element loop, because that loop still reads each
            // element.
            delete(*(void**)((nint)vector + 4));
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }
   internal static unsafe void ReleaseFmNoOp(std.fm* allocator)
    {

    }
   /// <summary>
   /// Uses the same per-element walk as ConstructSliceRange, with fdn and a 36-byte stride.
   /// </summary>
   internal static unsafe void ConstructClassNamesRange(std.ds* vector, CAmpClassNamesDataAcc* _First, CAmpClassNamesDataAcc* _Last)
    {
        CAmpClassNamesDataAcc* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                fdn(current, 0u);
                current = (CAmpClassNamesDataAcc*)((nint)current + 36);
            } while ((nint)current != (nint)_Last);
        }
    }
   internal static unsafe void ReleaseClassNamesBuffer(std.LocaleSlot48* allocator, CAmpClassNamesDataAcc* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
   /// <summary>
   /// Follows the same clear sequence as ClearSliceRange: fdn over each 36-byte element, free the
   /// buffer, then zero offsets 4, 8 and 12.
   /// </summary>
   internal static unsafe void ClearClassNamesRange(std.ds* vector)
    {
        CAmpClassNamesDataAcc* current;
        CAmpClassNamesDataAcc* end;
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u)
        {
            end = *(CAmpClassNamesDataAcc**)((nint)vector + 8);
            current = (CAmpClassNamesDataAcc*)first;
            if ((nint)current != (nint)end)
            {
                do
                {
                    fdn(current, 0u);
                    current = (CAmpClassNamesDataAcc*)((nint)current + 36);
                } while ((nint)current != (nint)end);
            }
            delete(*(void**)((nint)vector + 4));
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }
   internal static unsafe void ReleaseFkNoOp(std.fk* allocator)
    {

    }
   /// <summary>
   /// Calls fdq(current, 0) on each 40-byte element in [_First, _Last). An empty range does
   /// nothing.
   /// </summary>
   internal static unsafe void ConstructAttributeNamesRange(std.dn* vector, CAmpAttributeNamesDataAcc* _First, CAmpAttributeNamesDataAcc* _Last)
    {
        CAmpAttributeNamesDataAcc* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                fdq(current, 0u);
                current = (CAmpAttributeNamesDataAcc*)((nint)current + 40);
            } while ((nint)current != (nint)_Last);
        }
    }
   internal static unsafe void ReleaseAttributeNamesBuffer(std.LocaleSlot40* allocator, CAmpAttributeNamesDataAcc* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
   /// <summary>
   /// Follows the same clear sequence as ClearSliceRange, with fdq and a 40-byte stride.
   /// </summary>
   internal static unsafe void ClearAttributeNamesRange(std.dn* vector)
    {
        CAmpAttributeNamesDataAcc* current;
        CAmpAttributeNamesDataAcc* end;
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u)
        {
            end = *(CAmpAttributeNamesDataAcc**)((nint)vector + 8);
            current = (CAmpAttributeNamesDataAcc*)first;
            if ((nint)current != (nint)end)
            {
                do
                {
                    fdq(current, 0u);
                    current = (CAmpAttributeNamesDataAcc*)((nint)current + 40);
                } while ((nint)current != (nint)end);
            }
            delete(*(void**)((nint)vector + 4));
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }
   internal static unsafe void ReleaseFnNoOp(std.fn* allocator)
    {

    }
   /// <summary>
   /// Calls fdt(current, 0) on each 56-byte element in [_First, _Last). An empty range does
   /// nothing.
   /// </summary>
   internal static unsafe void ConstructBindingsRange(std.dt* vector, CAmpBindingsDataAcc* _First, CAmpBindingsDataAcc* _Last)
    {
        CAmpBindingsDataAcc* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                fdt(current, 0u);
                current = (CAmpBindingsDataAcc*)((nint)current + 56);
            } while ((nint)current != (nint)_Last);
        }
    }
   internal static unsafe void ReleaseBindingsBuffer(std.LocaleSlot52* allocator, CAmpBindingsDataAcc* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
   /// <summary>
   /// Follows the same clear sequence as ClearSliceRange, with fdt and a 56-byte stride.
   /// </summary>
   internal static unsafe void ClearBindingsRange(std.dt* vector)
    {
        CAmpBindingsDataAcc* current;
        CAmpBindingsDataAcc* end;
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u)
        {
            end = *(CAmpBindingsDataAcc**)((nint)vector + 8);
            current = (CAmpBindingsDataAcc*)first;
            if ((nint)current != (nint)end)
            {
                do
                {
                    fdt(current, 0u);
                    current = (CAmpBindingsDataAcc*)((nint)current + 56);
                } while ((nint)current != (nint)end);
            }
            delete(*(void**)((nint)vector + 4));
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }
   /// <summary>
   /// Subtracts _Right's int at offset 4 from key's and halves the result with an arithmetic shift,
   /// giving the distance in 2-byte units. A negative difference stays negative. Example: 20 - 8 =
   /// 12, and 12 &gt;&gt; 1 = 6.
   /// </summary>
   internal static unsafe int GetFyDifference(std.IndexKey* key, std.IndexKey* _Right)
    {
        return (*(int*)((nint)key + 4) - *(int*)((nint)_Right + 4)) >> 1;
    }
};
