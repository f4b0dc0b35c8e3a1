/*
 * Low-level helpers on raw unmanaged pointers. They cover a free-list hash-map node release, a
 * GUID buffer whose first, last and end addresses are held as ints, chunked CArchive transfer of
 * fixed-size element arrays, per-key map setters, document-id list walking, a CopyFileW wrapper
 * and tree-node allocator routines. The buffer routines share one layout: AllocateBuffer fills
 * _Myfirst, _Mylast and _Myend, GetCapacity, GetBegin and GetEnd read them, and ReleaseBuffer
 * zeroes them again. Every array routine picks its direction from bit 1 of the archive's m_nMode
 * and splits the count so no single call passes more than int.MaxValue bytes.
 */
using System;
using System.Runtime.InteropServices;

unsafe partial class Module1
{

    /// <summary>
    /// Returns association x to the map's free list instead of freeing it, so a later insert can
    /// reuse it; the live count nAssocs drops by one.
    /// </summary>
    internal static void UnlinkNode(HgHashMap* t, HgHashMap.CAssoc* x)
    {
        // fed(x) runs before x->pNext is overwritten by the free-list link.
        fed(x);
        x->pNext = t->pFreeList;
        t->pFreeList = x;
        t->nAssocs--;
        // Once the last association is unlinked the whole map is handed to dzn, so removing the
        // final entry affects t itself, not just x.
        if (t->nAssocs == 0)
        {
            dzn(t);
        }
    }
    /// <summary>
    /// Divides the reserved byte span by 16, the size of one _GUID, so 64 bytes between _Myfirst and
    /// _Myend give 4.
    /// </summary>
    internal static uint GetCapacity(Buffer* t) { return (uint)((t->_Myend - t->_Myfirst) >> 4); }
    /// <summary>
    /// Writes _Myfirst into x-&gt;v and returns x so the call can be used inline; GetEnd does the
    /// same with _Mylast, the end of the used elements rather than of the reserved space in _Myend.
    /// </summary>
    internal static BufferPosition* GetBegin(Buffer* t, BufferPosition* x) { x->v = t->_Myfirst; return x; }
    internal static BufferPosition* GetEnd(Buffer* t, BufferPosition* x) { x->v = t->_Mylast; return x; }
    /// <summary>
    /// Releases the block with delete; the element count argument is ignored.
    /// </summary>
    internal static void FreeGuid(LocaleSlot20* t, _GUID* _Ptr, uint __unnamed001) { delete((void*)_Ptr); }
    /// <summary>
    /// Frees the block at _Myfirst and leaves the buffer empty; _Mylast and _Myend are not freed
    /// separately because they point into the same block.
    /// </summary>
    internal static void ReleaseBuffer(Buffer* t)
    {
        uint _Count = (uint)t->_Myfirst;
        if (_Count != 0) delete((void*)_Count);
        // Zeroing all three addresses means a second call sees _Myfirst as 0 and skips delete.
        t->_Myfirst = 0;
        t->_Mylast = 0;
        t->_Myend = 0;
    }
    /// <summary>
    /// Returns t unchanged; x is not used.
    /// </summary>
    internal static BufferIterator* Unwrap(BufferIterator* t, LocaleSlot20* x) { return t; }
    internal static LocaleSlot20* Identity(LocaleSlot20* t) { return t; }
    internal static void DisposeIterator(BufferIterator* t) { }
    /// <summary>
    /// 268435455 GUIDs of 16 bytes take 4294967280 bytes, the largest such total that still fits in
    /// 32 bits.
    /// </summary>
    internal static uint GetMaxSize(LocaleSlot20* t) { return 268435455; }
    /// <summary>
    /// Reserves room for _Capacity GUIDs, returning false for a zero request and true once a block
    /// is in place.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AllocateBuffer(Buffer* t, uint _Capacity)
    {
        // Clearing the addresses first means the zero-capacity return leaves an empty, releasable
        // buffer rather than old addresses.
        t->_Myfirst = 0;
        t->_Mylast = 0;
        t->_Myend = 0;
        if (_Capacity == 0) return false;
        // Counts above the GetMaxSize limit go to dyt() before any allocation is attempted.
        if (268435455u < _Capacity) dyt();
        _GUID* _Ptr = dyu((LocaleSlot20*)t, _Capacity);
        t->_Myfirst = (int)_Ptr;
        t->_Mylast = (int)_Ptr;
        // Example: _Capacity 4 with the block at address 4096 gives _Myfirst and _Mylast 4096 and
        // _Myend 4160, so GetCapacity returns 4 and the buffer starts with no used elements.
        t->_Myend = (int)(_Capacity * 16u) + (int)_Ptr;
        return true;
    }
    /// <summary>
    /// Moves nCount 20-byte elements between pElements and the archive, reading or writing
    /// according to the archive mode. Other routines below repeat this pattern with different
    /// element sizes and chunk limits.
    /// </summary>
    internal static void WriteItems20(CArchive* ar, ir._ITEM* pElements, int nCount)
    {
        // A null array is accepted only with a zero count, in which case neither loop runs.
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        // Bit 1 of m_nMode clear sends the elements to eza; bit set fills them from eyz.
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            ir._ITEM* p = pElements;
            while (n > 0)
            {
                // 107374182 elements of 20 bytes is 2147483640 bytes, the largest whole-element
                // size not above int.MaxValue. Example: 5 elements go in one pass of 100 bytes.
                uint chunk = n < 107374182u ? n : 107374182u;
                uint bytes = chunk * 20;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                // Moves p past the bytes just handled so the next chunk starts right after them.
                p = (ir._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            ir._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 107374182u ? remaining : 107374182u;
                uint bytes = chunk * 20;
                uint _Param = bytes;
                // eyz returns how many bytes it delivered. Anything short of the full chunk raises
                // an archive exception with cause 3 instead of leaving the array partly filled
                // without notice.
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (ir._ITEM*)((uint)p + bytes);
            }
        }
    }
    /// <summary>
    /// Same transfer for 12-byte elements. Example: 200000000 elements take two passes, first
    /// 178956970 (2147483640 bytes), then 21043030.
    /// </summary>
    internal static void WriteItems12(CArchive* ar, im._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            im._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 178956970u ? n : 178956970u;
                uint bytes = chunk * 12;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (im._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            im._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 178956970u ? remaining : 178956970u;
                uint bytes = chunk * 12;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (im._ITEM*)((uint)p + bytes);
            }
        }
    }
    /// <summary>
    /// Passes the slot that dzk returns for key to fea together with newValue. The other Set
    /// routines below follow this lookup-then-store shape with their own helper pairs.
    /// </summary>
    internal static void SetMapEntry(HgHashMap* t, int* key, im._ITEM* newValue) { fea(dzk(t, key), newValue); }
    /// <summary>
    /// Same 12-byte transfer as WriteItems12, for il._ITEM arrays.
    /// </summary>
    internal static void WriteItems12B(CArchive* ar, il._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            il._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 178956970u ? n : 178956970u;
                uint bytes = chunk * 12;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (il._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            il._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 178956970u ? remaining : 178956970u;
                uint bytes = chunk * 12;
                uint _Param = bytes;
                // The count check applies to every chunk, so a failure in a later chunk still
                // throws after earlier chunks were filled.
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (il._ITEM*)((uint)p + bytes);
            }
        }
    }
    internal static void SetMapEntryB(HfHashMap* t, int* key, il._ITEM* newValue) { fee(dzt(t, key), newValue); }
    /// <summary>
    /// Same 12-byte transfer, for ik._ITEM arrays.
    /// </summary>
    internal static void WriteItems12C(CArchive* ar, ik._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            ik._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 178956970u ? n : 178956970u;
                uint bytes = chunk * 12;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (ik._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            ik._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 178956970u ? remaining : 178956970u;
                uint bytes = chunk * 12;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (ik._ITEM*)((uint)p + bytes);
            }
        }
    }
    internal static void SetMapEntryE(HeHashMap* t, int* key, ik._ITEM* newValue) { fei(eac(t, key), newValue); }
    /// <summary>
    /// 16-byte elements, capped at 134217727 per pass (2147483632 bytes). Example: 3 elements move
    /// 48 bytes in one call.
    /// </summary>
    internal static void WriteItems16(CArchive* ar, iq._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            iq._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 134217727u ? n : 134217727u;
                uint bytes = chunk * 16;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (iq._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            iq._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 134217727u ? remaining : 134217727u;
                uint bytes = chunk * 16;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (iq._ITEM*)((uint)p + bytes);
            }
        }
    }
    /// <summary>
    /// 8-byte elements, capped at 268435455 per pass. The byte count chunk * 8 is recomputed for
    /// the call and again for the pointer step.
    /// </summary>
    internal static void WriteItems8(CArchive* ar, ip._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            ip._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 268435455u ? n : 268435455u;
                eza(ar, (void*)p, chunk * 8u);
                n -= chunk;
                p = (ip._ITEM*)((uint)(chunk * 8u) + (uint)p);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            ip._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 268435455u ? remaining : 268435455u;
                uint _Param = chunk * 8u;
                // For a chunk of 10 elements, _Param is 80, and eyz must report exactly 80 bytes.
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (ip._ITEM*)((uint)(chunk * 8u) + (uint)p);
            }
        }
    }
    /// <summary>
    /// Transfers 20-byte attribute key records with the same limits as WriteItems20.
    /// </summary>
    internal static void WriteCacheAttributeKeys(CArchive* ar, wpsWOdm_CacheAttributeKey_stc* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            wpsWOdm_CacheAttributeKey_stc* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 107374182u ? n : 107374182u;
                uint bytes = chunk * 20;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (wpsWOdm_CacheAttributeKey_stc*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            wpsWOdm_CacheAttributeKey_stc* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 107374182u ? remaining : 107374182u;
                uint bytes = chunk * 20;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (wpsWOdm_CacheAttributeKey_stc*)((uint)p + bytes);
            }
        }
    }
    /// <summary>
    /// 32-byte elements, capped at 67108863 per pass (2147483616 bytes).
    /// </summary>
    internal static void WriteItems32(CArchive* ar, ij._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            ij._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 67108863u ? n : 67108863u;
                uint bytes = chunk * 32;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (ij._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            ij._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 67108863u ? remaining : 67108863u;
                uint bytes = chunk * 32;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (ij._ITEM*)((uint)p + bytes);
            }
        }
    }
    /// <summary>
    /// Looks up the slot for a structured attribute key with ebe and stores newValue into it
    /// through fep.
    /// </summary>
    internal static void SetKeyEntry(HbHashMap* t, wpsWOdm_CacheAttributeKey_stc* key, ij._ITEM* newValue) { fep(ebe(t, key), newValue); }
    /// <summary>
    /// 24-byte elements, capped at 89478485 per pass (2147483640 bytes). Example: 10 elements move
    /// 240 bytes.
    /// </summary>
    internal static void WriteItems24(CArchive* ar, ii._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            ii._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 89478485u ? n : 89478485u;
                uint bytes = chunk * 24;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (ii._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            ii._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 89478485u ? remaining : 89478485u;
                uint bytes = chunk * 24;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (ii._ITEM*)((uint)p + bytes);
            }
        }
    }
    internal static void SetKeyEntryA(HaHashMap* t, int* key, ii._ITEM* newValue) { fev(ebn(t, key), newValue); }
    /// <summary>
    /// Same 12-byte transfer, for ih._ITEM arrays.
    /// </summary>
    internal static void WriteItems12D(CArchive* ar, ih._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            ih._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 178956970u ? n : 178956970u;
                uint bytes = chunk * 12;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (ih._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            ih._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 178956970u ? remaining : 178956970u;
                uint bytes = chunk * 12;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (ih._ITEM*)((uint)p + bytes);
            }
        }
    }
    internal static void SetKeyEntryZ(GzHashMap* t, int* key, ih._ITEM* newValue) { fez(ebw(t, key), newValue); }
    /// <summary>
    /// Same 16-byte transfer, for ig._ITEM arrays.
    /// </summary>
    internal static void WriteItems16B(CArchive* ar, ig._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            ig._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 134217727u ? n : 134217727u;
                uint bytes = chunk * 16;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (ig._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            ig._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 134217727u ? remaining : 134217727u;
                uint bytes = chunk * 16;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (ig._ITEM*)((uint)p + bytes);
            }
        }
    }
    internal static void SetKeyEntryY(GyHashMap* t, int* key, ig._ITEM* newValue) { ffd(ecf(t, key), newValue); }
    /// <summary>
    /// Same 12-byte transfer, for ie._ITEM arrays.
    /// </summary>
    internal static void WriteItems12E(CArchive* ar, ie._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            ie._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 178956970u ? n : 178956970u;
                uint bytes = chunk * 12;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (ie._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            ie._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 178956970u ? remaining : 178956970u;
                uint bytes = chunk * 12;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (ie._ITEM*)((uint)p + bytes);
            }
        }
    }
    internal static void SetKeyEntryX(GxHashMap* t, int* key, ie._ITEM* newValue) { ffh(eco(t, key), newValue); }
    /// <summary>
    /// Same 8-byte transfer, for ic._ITEM arrays.
    /// </summary>
    internal static void WriteItems8B(CArchive* ar, ic._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            ic._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 268435455u ? n : 268435455u;
                eza(ar, (void*)p, chunk * 8u);
                n -= chunk;
                p = (ic._ITEM*)((uint)(chunk * 8u) + (uint)p);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            ic._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 268435455u ? remaining : 268435455u;
                uint _Param = chunk * 8u;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (ic._ITEM*)((uint)(chunk * 8u) + (uint)p);
            }
        }
    }
    /// <summary>
    /// Same 20-byte transfer, for ib._ITEM arrays.
    /// </summary>
    internal static void WriteItems20B(CArchive* ar, ib._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            ib._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 107374182u ? n : 107374182u;
                uint bytes = chunk * 20;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (ib._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            ib._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 107374182u ? remaining : 107374182u;
                uint bytes = chunk * 20;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (ib._ITEM*)((uint)p + bytes);
            }
        }
    }
    internal static void SetKeyEntryV(GvHashMap* t, int* key, ib._ITEM* newValue) { ffp(edf(t, key), newValue); }
    /// <summary>
    /// Transfers 16-byte document key records with the WriteItems16 limits.
    /// </summary>
    internal static void WriteCacheDocumentKeys(CArchive* ar, wpsWOdm_CacheDocumentKey_stc* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            wpsWOdm_CacheDocumentKey_stc* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 134217727u ? n : 134217727u;
                uint bytes = chunk * 16;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (wpsWOdm_CacheDocumentKey_stc*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            wpsWOdm_CacheDocumentKey_stc* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 134217727u ? remaining : 134217727u;
                uint bytes = chunk * 16;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (wpsWOdm_CacheDocumentKey_stc*)((uint)p + bytes);
            }
        }
    }
    /// <summary>
    /// 168-byte elements, capped at 12782640 per pass (2147483520 bytes). Example: 2 elements move
    /// 336 bytes in one call.
    /// </summary>
    internal static void WriteItems168(CArchive* ar, ia._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            ia._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 12782640u ? n : 12782640u;
                uint bytes = chunk * 168;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (ia._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            ia._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 12782640u ? remaining : 12782640u;
                uint bytes = chunk * 168;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (ia._ITEM*)((uint)p + bytes);
            }
        }
    }
    /// <summary>
    /// Keys this map by document key record through edp, then stores newValue with ffu.
    /// </summary>
    internal static void SetKeyEntryU(GuHashMap* t, wpsWOdm_CacheDocumentKey_stc* key, ia._ITEM* newValue) { ffu(edp(t, key), newValue); }
    /// <summary>
    /// 80-byte elements, capped at 26843545 per pass (2147483600 bytes).
    /// </summary>
    internal static void WriteItems80(CArchive* ar, hz._ITEM* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            hz._ITEM* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 26843545u ? n : 26843545u;
                uint bytes = chunk * 80;
                eza(ar, (void*)p, bytes);
                n -= chunk;
                p = (hz._ITEM*)((uint)p + bytes);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            hz._ITEM* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 26843545u ? remaining : 26843545u;
                uint bytes = chunk * 80;
                uint _Param = bytes;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (hz._ITEM*)((uint)p + bytes);
            }
        }
    }
    /// <summary>
    /// Keys the map by a GUID through edy, then stores newValue with fga.
    /// </summary>
    internal static void SetGuidEntry(GtHashMap* t, _GUID* key, hz._ITEM* newValue) { fga(edy(t, key), newValue); }
    /// <summary>
    /// 4-byte ints, capped at 536870911 per pass (2147483644 bytes). Example: 1000 ints move 4000
    /// bytes in one call.
    /// </summary>
    internal static void WriteInts(CArchive* ar, int* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) AfxThrowInvalidArgException();
        if ((ar->m_nMode & 1) == 0)
        {
            uint n = (uint)nCount;
            int* p = pElements;
            while (n > 0)
            {
                uint chunk = n < 536870911u ? n : 536870911u;
                eza(ar, (void*)p, chunk * 4u);
                n -= chunk;
                p = (int*)((uint)(chunk * 4u) + (uint)p);
            }
        }
        else
        {
            uint remaining = (uint)nCount;
            int* p = pElements;
            while (remaining > 0)
            {
                uint chunk = remaining < 536870911u ? remaining : 536870911u;
                uint _Param = chunk * 4u;
                if (eyz(ar, (void*)p, _Param) != _Param)
                {
                    AfxThrowArchiveException(3, 0);
                }
                remaining -= chunk;
                p = (int*)((uint)(chunk * 4u) + (uint)p);
            }
        }
    }
    /// <summary>
    /// Stores newValue directly through the int pointer eeh returns for key, with no helper call.
    /// </summary>
    internal static void SetIntEntry(HyMap* t, int key, int newValue) { *eeh(t, key) = newValue; }
    internal static void SetAttributeColumn(AttributeColumnMap* t, int key, wpsWOdm_CacheAttributeColumn_stc* newValue) { exs(dca(t, key), newValue); }
    internal static void SetAttributeRow(AttributeRowMap* t, int key, wpsWOdm_CacheAttributeRow_stc* newValue) { eyr(dbz(t, key), newValue); }
    /// <summary>
    /// Returns the head node itself as the position; an empty list gives null.
    /// </summary>
    internal static __POSITION* GetListHead(DocumentIdList* t) { return (__POSITION*)t->m_pNodeHead; }
    /// <summary>
    /// Returns the element at *rPosition and advances *rPosition to the next node, which becomes
    /// null after the last one. The node stays in the list, and *rPosition must not already be
    /// null.
    /// </summary>
    internal static wpsWOdm_DocumentId_class* RemoveListHead(DocumentIdList* t, __POSITION** rPosition)
    {
        DocumentIdList.CNode* pNode = (DocumentIdList.CNode*)(*rPosition);
        *rPosition = (__POSITION*)pNode->pNext;
        // The element is stored 8 bytes into each node, after the link fields.
        return (wpsWOdm_DocumentId_class*)((uint)pNode + 8);
    }
    /// <summary>
    /// Walks the list comparing each element with searchValue and returns the first matching node,
    /// or null when none matches.
    /// </summary>
    internal static __POSITION* FindDocumentId(DocumentIdList* t, wpsWOdm_DocumentId_class* searchValue, __POSITION* startAfter)
    {
        DocumentIdList.CNode* pNode;
        // A null startAfter searches from the head; otherwise the search begins at the node after
        // startAfter. Example: with nodes A, B, C and startAfter A, only B and C are compared.
        if (startAfter == null) pNode = (DocumentIdList.CNode*)t->m_pNodeHead;
        else pNode = (DocumentIdList.CNode*)((DocumentIdList.CNode*)startAfter)->pNext;

        while (pNode != null)
        {
            wpsWOdm_DocumentId_class* _Val1 = (wpsWOdm_DocumentId_class*)((uint)pNode + 8);
            // A null searchValue throws on the first node visited, so an empty list returns null
            // without checking it.
            if (_Val1 == null || searchValue == null)
            {
                AfxThrowInvalidArgException();
                return (__POSITION*)pNode;
            }
            // A nonzero result from fgf counts as a match.
            if (fgf(_Val1, searchValue) != 0) return (__POSITION*)pNode;
            pNode = (DocumentIdList.CNode*)pNode->pNext;
        }
        return null;
    }
    /// <summary>
    /// Forwards to the Win32 CopyFileW, which returns nonzero on success; a nonzero bFailIfExists
    /// makes the copy fail when lpNewFileName already exists.
    /// </summary>
    internal static int CopyFile(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists)
    {
        return CopyFileW(lpExistingFileName, lpNewFileName, bFailIfExists);
    }
    /// <summary>
    /// Runs faa on the same memory viewed as a ListHead, then clears _Myproxy, and returns t for
    /// chaining.
    /// </summary>
    internal static IteratorBase* ConstructListBase(IteratorBase* t) { faa((ListHead*)t); t->_Myproxy = 0; return t; }

    internal static void DisposeTreeBase(NodeIteratorW* t) { }
    internal static LocaleSlot92* Identity(LocaleSlot92* t) { return t; }

    /// <summary>
    /// Assign returns t without reading anything from x.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static LocaleSlot92* Assign(LocaleSlot92* t, LocaleSlot92* x) { return t; }

    /// <summary>
    /// Releases the node with delete; the count argument is ignored.
    /// </summary>
    internal static void FreeTreeNode(NodeAllocator* t, TreeNode._Node* _Ptr, uint __unnamed001) { delete((void*)_Ptr); }
    /// <summary>
    /// Passes the node to fgi with 0 rather than freeing it here.
    /// </summary>
    internal static void DestroyTreeNode(NodeAllocator* t, TreeNode._Node* _Ptr) { fgi(_Ptr, 0u); }

    /// <summary>
    /// Copies the node pointer held in *_Val into *_Ptr; a null _Ptr makes the call do nothing.
    /// </summary>
    internal static void SetNodePointer(NodeIterator* t, TreeNode._Node** _Ptr, TreeNode._Node** _Val) { if (_Ptr != null) *_Ptr = *_Val; }
    internal static void ClearNodePointer(NodeIterator* t, TreeNode._Node** _Ptr) { }

    /// <summary>
    /// Releases the base node with delete, ignoring the count argument as FreeTreeNode does.
    /// </summary>
    internal static void FreeTreeNodeBase(ListHandle* t, TreeNodeBase._Node* _Ptr, uint __unnamed001) { delete(_Ptr); }
    internal static void ClearNodePointerBase(ListIteratorHandle* t, TreeNodeBase._Node** _Ptr) { }
}
