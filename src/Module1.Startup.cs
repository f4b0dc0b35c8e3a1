/*
 * Static helpers for Module1 that work on native containers, COM string and interface wrappers,
 * MFC archives and C++/CLI module startup state, all through raw pointers. Many helpers take the
 * object as a pointer t and read or write one field. Others copy element ranges with memmove_s or
 * free nodes with delete. The serialize helpers share one pattern: the archive's mode bit chooses
 * store or load, any count moves first, and then the elements move in bounded byte chunks. The
 * startup part keeps process-wide flags and a module reference count, and StartNativeModule,
 * OnDomainUnload and HandleStartupException raise and lower that count so CleanupProcess runs only
 * when it drops to zero.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Runtime.Versioning;
using Microsoft.VisualC;

internal unsafe partial class Module1
{
	/// <summary>
	/// Maps a Win32 error code to an HRESULT. A positive code keeps its low 16 bits, ORed with
	/// 0x80070000; for example, 5 becomes 0x80070005. Zero and values that are already negative as
	/// int pass through unchanged.
	/// </summary>
	internal static int ToHResult(uint nError)
	{
		return ((int)nError > 0) ? ((int)((nError & 65535u) | 2147942400u)) : ((int)nError);
	}

	internal static char* GetStoredPointer(ATL.StringBufferCw* t)
	{
		return t->m_psz;
	}

	internal static int GetCriticalSectionOwnerId(ATL.CComFakeCriticalSection* t)
	{
		return 0;
	}

	internal static char* T2COLE_EX(char* lp, uint __unnamed001)
	{
		return lp;
	}

	/// <summary>
	/// Returns null when FindReferenceInfo has no entry for refElentId; otherwise the found entry
	/// is passed to the three-argument overload, which builds the result.
	/// </summary>
	internal static DmsApi.ReferenceInformation GetReferenceInformation(wpsWOdm_ReferenceCache* t, ulong refElentId)
	{
		ReferenceInfo* referenceInfo = FindReferenceInfo((ReferenceCache*)t, refElentId);
		if (referenceInfo == null)
		{
			return null;
		}
		return GetReferenceInformation(t, refElentId, referenceInfo);
	}

	/// <summary>
	/// Points x at _Mylast, one past the last used element, and returns x so the caller can use it
	/// as an end iterator.
	/// </summary>
	internal static std.UlongIterator* ReadWordAtOffset4(std.UlongVector* t, std.UlongIterator* x)
	{
		x->_Ptr = t->_Mylast;
		return x;
	}

	/// <summary>
	/// Points x at _Myend, the end of the reserved storage rather than of the used elements.
	/// </summary>
	internal static std.UlongIterator* ReadWordAtOffset8(std.UlongVector* t, std.UlongIterator* x)
	{
		x->_Ptr = t->_Myend;
		return x;
	}

	internal static ulong* GetPointerValue(std.UlongCursor* t)
	{
		return t->_Ptr;
	}

	/// <summary>
	/// Incrementing a ulong pointer moves it by one element, which is 8 bytes.
	/// </summary>
	internal static std.UlongCursor* AdvancePointerBy8(std.UlongCursor* t)
	{
		t->_Ptr++;
		return t;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsPointerNotEqual(std.UlongCursor* t, std.UlongCursor* right)
	{
		return t->_Ptr != right->_Ptr;
	}

	internal static ATL.ReferenceInfoNoAddRef* GetAttachedPointer(ATL.ReferenceInfoPtr* t)
	{
		return (ATL.ReferenceInfoNoAddRef*)t->p;
	}

	/// <summary>
	/// Hands the stored interface pointer to the caller and clears the field, so the wrapper no
	/// longer holds it.
	/// </summary>
	internal static IReferenceInfo2* TakeAttachedPointer(ATL.ReferenceInfoPtr* t)
	{
		IReferenceInfo2* pointer = t->p;
		t->p = null;
		return pointer;
	}

	/// <summary>
	/// Writes *_Val into _Count consecutive slots starting at _Ptr and returns one past the last
	/// slot written. With _Count 3, slots 0 to 2 are filled and _Ptr + 3 is returned; with _Count
	/// 0, nothing is written and _Ptr is returned.
	/// </summary>
	internal static ulong* CopyUlongRange(std.UlongVector* t, ulong* _Ptr, uint _Count, ulong* _Val)
	{
		ulong* current = _Ptr;
		for (uint num = _Count; num > 0; num--)
		{
			*current = *_Val;
			current++;
		}
		return _Ptr + _Count;
	}

	internal static void ReleaseNothing(std.EmptyAllocator* t)
	{
	}

	/// <summary>
	/// The element count is ignored because delete releases the whole block.
	/// </summary>
	internal static void FreeUlongBlock(std.NativeBlockC* t, ulong* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static void FreeNodeBlock(std.NodeAllocatorA* t, std.NodeListA._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static void InitNodePointer(std.NodePointerAllocatorA* t, std.NodeListA._Node** _Ptr)
	{
	}

	internal static void DestroyNodeNoOp(std.NodeAllocatorA* t, std.NodeListA._Node* _Ptr)
	{
	}

	/// <summary>
	/// A null target slot is skipped, so nothing is written through it.
	/// </summary>
	internal static void AssignNodePointer(std.NodePointerAllocatorA* t, std.NodeListA._Node** _Ptr, std.NodeListA._Node** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	/// <summary>
	/// The byte size is the element count times 8. For example, 3 elements move 24 bytes and the
	/// result is _Ptr + 3, the end of the destination. memmove_s tolerates overlap, and an empty
	/// range copies nothing but still returns _Ptr.
	/// </summary>
	internal static ulong* CopyRangeForward(std.UlongVector* t, ulong* _First, ulong* _Last, ulong* _Ptr)
	{
		uint num = (uint)(_Last - _First);
		int num2 = (int)num * 8;
		ulong* end = (ulong*)((byte*)_Ptr + num2);
		if (num > 0)
		{
			memmove_s(_Ptr, (uint)num2, _First, (uint)num2);
		}
		return end;
	}

	/// <summary>
	/// Unlike CopyRangeForward, _Dest marks the end of the destination. The start is _Dest minus
	/// the range length, and that start is returned. For 2 elements, 16 bytes land just before
	/// _Dest.
	/// </summary>
	internal static ulong* CopyRangeBackward(ulong* _First, ulong* _Last, ulong* _Dest)
	{
		int num = (int)(_Last - _First);
		int num2 = num * 8;
		ulong* start = (ulong*)((byte*)_Dest - num2);
		if (num > 0)
		{
			memmove_s(start, (uint)num2, _First, (uint)num2);
		}
		return start;
	}

	internal static std.NodePointerAllocatorA* GetSelfXh(std.NodePointerAllocatorA* t, std.LocaleSlot20* x)
	{
		return t;
	}

	internal static std.NodeAllocatorA* GetSelfXg(std.NodeAllocatorA* t, std.LocaleSlot20* x)
	{
		return t;
	}

	/// <summary>
	/// Only vfptr is cleared; the object pointer is returned for chaining.
	/// </summary>
	internal static ATL.CountedPointerA* ResetBwCounter(ATL.CountedPointerA* t)
	{
		t->vfptr = null;
		return t;
	}

	internal static ITypeInfo** AsTypeInfoPointer(ATL.TypeInfoPtr* t)
	{
		return &t->p;
	}

	internal static ATL.CountedPointerB* ResetBxCounter(ATL.CountedPointerB* t)
	{
		t->vfptr = null;
		return t;
	}

	internal static ATL.TypeInfoNoAddRef* GetNextPointerDe(ATL.TypeInfoPtr* t)
	{
		return (ATL.TypeInfoNoAddRef*)t->p;
	}

	internal static ITypeInfo2** AsTypeInfo2Pointer(ATL.TypeInfo2Ptr* t)
	{
		return &t->p;
	}

	/// <summary>
	/// Same ownership handoff as TakeAttachedPointer: the caller gets the ITypeInfo pointer and the
	/// field is cleared.
	/// </summary>
	internal static ITypeInfo* TakeTypeInfoPointer(ATL.TypeInfoPtr* t)
	{
		ITypeInfo* pointer = t->p;
		t->p = null;
		return pointer;
	}

	/// <summary>
	/// Takes ownership of src without copying it. The old string is freed first. When src is
	/// already the stored pointer, nothing happens, so the string being assigned is never freed.
	/// </summary>
	internal static void AssignBstrValue(ATL.BstrWrapper* t, char* src)
	{
		if (t->m_str != src)
		{
			SysFreeString(t->m_str);
			t->m_str = src;
		}
	}

	/// <summary>
	/// The caller becomes responsible for freeing the returned string, since the wrapper's field is
	/// cleared.
	/// </summary>
	internal static char* DetachBstrValue(ATL.BstrWrapper* t)
	{
		char* value = t->m_str;
		t->m_str = null;
		return value;
	}

	internal static void ReleaseGhNoOp(std.LocaleNodeAllocator* t, std.LocaleList._Node* _Ptr)
	{
	}

	internal static void FreeGhNode(std.LocaleNodeAllocator* t, std.LocaleList._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Copies pendingCleanupState into cleanupState.
	/// </summary>
	internal static void CommitCleanupState()
	{
		cleanupState = pendingCleanupState;
	}

	/// <summary>
	/// The arguments go to CompareHandleValue in the opposite order to this method's parameters; a
	/// result of 0 means equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsEqualString(char* psz1, ATL.HandleValue4* str2)
	{
		return CompareHandleValue(str2, psz1) == 0;
	}

	/// <summary>
	/// Advances _Ptr by 28 units of its pointed type and returns the same handle for chaining.
	/// </summary>
	internal static std.OcHandle* AdvanceOcBy28(std.OcHandle* t)
	{
		t->_Ptr += 28;
		return t;
	}

	internal static void FinishYgNoOp(std.AllocatorD* t)
	{
	}

	internal static std.NativeBlockD* GetSelfYa(std.NativeBlockD* t)
	{
		return t;
	}

	[SpecialName]
	internal static std.NativeBlockD* AssignYa(std.NativeBlockD* t, std.NativeBlockD* x)
	{
		return t;
	}

	internal static void FreeYhNode(std.NodeAllocatorD* t, std.NodeListD._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static void ResetYiNoOp(std.NodePointerAllocatorD* t, std.NodeListD._Node** _Ptr)
	{
	}

	/// <summary>
	/// Returns a fixed cap that does not depend on t.
	/// </summary>
	internal static uint GetMaxElementCountYa(std.NativeBlockD* t)
	{
		return 214748364u;
	}

	internal static void DestroyYhNodeNoOp(std.NodeAllocatorD* t, std.NodeListD._Node* _Ptr)
	{
	}

	internal static void AssignYiNode(std.NodePointerAllocatorD* t, std.NodeListD._Node** _Ptr, std.NodeListD._Node** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal static std.AllocatorD* GetSelfYg(std.AllocatorD* t, std.NativeBlockD* x)
	{
		return t;
	}

	internal static int GetYjCount(CountedArray* t)
	{
		return t->m_nCount;
	}

	internal static int* GetYjData(CountedArray* t)
	{
		return t->m_pData;
	}

	/// <summary>
	/// Valid indexes are 0 to m_nCount - 1. Any other index goes to AfxThrowInvalidArgException,
	/// and null is returned only if that call comes back.
	/// </summary>
	internal static int* GetYjElementAt(CountedArray* t, int nIndex)
	{
		if (nIndex >= 0 && nIndex < t->m_nCount)
		{
			return t->m_pData + nIndex;
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// With the archive's load bit clear, the count is written. With it set, the count is read and
	/// the array is resized before SerializeInt32Array runs, so the elements are read into storage
	/// of the right size. A resize growth value of -1 is passed through.
	/// </summary>
	internal static void SerializeYj(CountedArray* t, CArchive* ar)
	{
		if ((ar->m_nMode & 1) == 0)
		{
			WriteCount(ar, (uint)t->m_nCount);
		}
		else
		{
			int nCount = (int)ReadCount(ar);
			SetCountedArraySize(t, nCount, -1);
		}
		SerializeInt32Array(ar, t->m_pData, t->m_nCount);
	}

	internal static _AADOC_ITEM* CopyAadocItemRange(std.StringBuffer16* t, std.ItemIterator _First, std.ItemIterator _Last, _AADOC_ITEM* _Ptr)
	{
		return CopyAadocItems(_First, _Last, _Ptr, (std.LocaleSlot24*)t);
	}

	internal static std.NodePointerAllocatorD* GetSelfYi(std.NodePointerAllocatorD* t, std.NativeBlockD* x)
	{
		return t;
	}

	internal static std.NodeAllocatorD* GetSelfYh(std.NodeAllocatorD* t, std.NativeBlockD* x)
	{
		return t;
	}

	/// <summary>
	/// Forwards to MoveFileW and returns its nonzero-on-success result unchanged.
	/// </summary>
	internal static int MoveFile(char* lpExistingFileName, char* lpNewFileName)
	{
		return MoveFileW(lpExistingFileName, lpNewFileName);
	}

	internal static uint GetFoVersionCode(std.LocaleSlot36* t)
	{
		return 76695844u;
	}

	internal static CWinApp* AfxGetApp()
	{
		return AfxGetModuleState()->m_pCurrentWinApp;
	}

	/// <summary>
	/// Starts the wait cursor on the module's current application and returns t.
	/// </summary>
	internal static CWaitCursor* BeginWaitCursor(CWaitCursor* t)
	{
		BeginAppWaitCursor(AfxGetModuleState()->m_pCurrentWinApp);
		return t;
	}

	internal static std.LocaleAllocator* GetSelfFu(std.LocaleAllocator* t, std.LocaleSlot36* x)
	{
		return t;
	}

	internal static std.LocaleNodeAllocator* GetSelfGh(std.LocaleNodeAllocator* t, std.LocaleSlot36* x)
	{
		return t;
	}

	internal static std.LocaleNodePointerAllocator* GetSelfGi(std.LocaleNodePointerAllocator* t, std.LocaleSlot36* x)
	{
		return t;
	}

	internal static void AssignGiNode(std.LocaleNodePointerAllocator* t, std.LocaleList._Node** _Ptr, std.LocaleList._Node** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal static std.LocaleSlot36* GetSelfFo(std.LocaleSlot36* t)
	{
		return t;
	}

	internal static void ReleaseFuNoOp(std.LocaleAllocator* t)
	{
	}

	internal static void ResetGiNoOp(std.LocaleNodePointerAllocator* t, std.LocaleList._Node** _Ptr)
	{
	}

	/// <summary>
	/// Pointer-array twin of CopyUlongRange: fills _Count slots with *_Val and returns _Ptr +
	/// _Count.
	/// </summary>
	internal static void** CopyPointerArrayRange(std.PointerVector* t, void** _Ptr, uint _Count, void** _Val)
	{
		void** current = _Ptr;
		for (uint num = _Count; num > 0; num--)
		{
			*current = *_Val;
			current++;
		}
		return _Ptr + _Count;
	}

	/// <summary>
	/// Returns 1 when an association is unlinked and 0 otherwise, including when no hash table
	/// exists. The hash is shifted right by 4 before the modulo; for example, hash 0x35 with a
	/// table of 17 gives bucket 3. The same shifted value is compared with the stored nHashValue.
	/// </summary>
	internal static int RemoveAssociation(AssociationMap2* t, wpsWOdm_Profile_class._DocId* key)
	{
		if (t->m_pHashTable == null)
		{
			return 0;
		}
		uint num = HashDocIdKey(key) >> 4;
		// previous always addresses the link that points at the current node, so unlinking the
		// bucket head and unlinking a middle node use the same assignment.
		AssociationMap2.CAssoc** previous = &t->m_pHashTable[num % (uint)t->m_nHashTableSize];
		for (AssociationMap2.CAssoc* cAssoc = *previous; cAssoc != null; cAssoc = *previous)
		{
			if (cAssoc->nHashValue == (int)num)
			{
				if (key == null)
				{
					AfxThrowInvalidArgException();
				}
				if (key == null || CompareDocIdKeys(&cAssoc->key, key) != 0)
				{
					*previous = cAssoc->pNext;
					// The node is destroyed, pushed onto m_pFreeList for reuse, and counted out.
					// When the count reaches zero, RemoveAllAssociations resets the whole map.
					DestroyAssociation(cAssoc);
					cAssoc->pNext = t->m_pFreeList;
					t->m_pFreeList = cAssoc;
					t->m_nCount--;
					if (t->m_nCount == 0)
					{
						RemoveAllAssociations(t);
					}
					return 1;
				}
			}
			previous = &cAssoc->pNext;
		}
		return 0;
	}

	/// <summary>
	/// Returns the sentinel -1 (~0) when the map has entries and null when it is empty, so an
	/// iteration loop over an empty map stops at once.
	/// </summary>
	internal static __POSITION* GetStartPosition(AssociationMap2* t)
	{
		int num = 0;
		if (t->m_nCount != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal static int GetListCount(ListMap* t)
	{
		return t->m_nCount;
	}

	internal static __POSITION* GetHeadPosition(ListMap* t)
	{
		return (__POSITION*)t->m_pNodeHead;
	}

	/// <summary>
	/// A position is a CNode pointer and must not be null. The current node's data is returned, and
	/// the position moves to the next node. After the last node, the position becomes null, which
	/// ends iteration.
	/// </summary>
	internal static NativeHandle4* GetNextElement(ListMap* t, __POSITION** rPosition)
	{
		ListMap.CNode* cNode = (ListMap.CNode*)*rPosition;
		*rPosition = (__POSITION*)cNode->pNext;
		return &cNode->data;
	}

	internal static NativeHandle4* GetNextValue(ListMap* t, __POSITION** rPosition)
	{
		ListMap.CNode* cNode = (ListMap.CNode*)*rPosition;
		*rPosition = (__POSITION*)cNode->pNext;
		return &cNode->data;
	}

	/// <summary>
	/// Same as CopyRangeForward, except that each element counts as 4 bytes when the byte size and
	/// the returned end are computed.
	/// </summary>
	internal static void** CopyPointerRangeForward(std.PointerVector* t, void** _First, void** _Last, void** _Ptr)
	{
		uint num = (uint)(_Last - _First);
		int num2 = (int)num * 4;
		void** end = (void**)((byte*)_Ptr + num2);
		if (num > 0)
		{
			memmove_s(_Ptr, (uint)num2, _First, (uint)num2);
		}
		return end;
	}

	/// <summary>
	/// Backward-ending copy with 4 bytes per element. It returns _Dest minus the range length.
	/// </summary>
	internal static void** CopyPointerRangeBackward(void** _First, void** _Last, void** _Dest)
	{
		int num = (int)(_Last - _First);
		int num2 = num * 4;
		void** start = (void**)((byte*)_Dest - num2);
		if (num > 0)
		{
			memmove_s(start, (uint)num2, _First, (uint)num2);
		}
		return start;
	}

	/// <summary>
	/// Copies element by element from the back using AssignHandleValue, so a destination that
	/// overlaps the source and lies after it is not overwritten before it is read. An empty range
	/// returns _Dest; otherwise the start of the filled destination is returned.
	/// </summary>
	internal static ATL.HandleValue4* CopyBqRangeBackward(ATL.HandleValue4* _First, ATL.HandleValue4* _Last, ATL.HandleValue4* _Dest)
	{
		ATL.HandleValue4* result = _Dest;
		ATL.HandleValue4* right = _Last;
		if (_First == _Last)
		{
			return result;
		}
		do
		{
			right--;
			result--;
			AssignHandleValue(result, right);
		}
		while (right != _First);
		return result;
	}

	/// <summary>
	/// A null _Ptr skips construction. If ConstructHandleValue throws, constructed stays false and
	/// the finally block releases _Ptr.
	/// </summary>
	internal static void ConstructBqAt(std.NativeBlockA* t, ATL.HandleValue4* _Ptr, ATL.HandleValue4* _Val)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				ConstructHandleValue(_Ptr, _Val);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(_Ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// nCount above zero with null elements is rejected first. Each chunk is capped at 536870911
	/// elements, so chunk * 4 is at most 2147483644 bytes and stays within uint.
	/// </summary>
	internal static void SerializeHtArray(CArchive* ar, NativeHandle4* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			NativeHandle4* current = pElements;
			while (remaining > 0u)
			{
				uint chunk = (remaining < 536870911u) ? remaining : 536870911u;
				WriteBytes(ar, current, chunk * 4u);
				remaining -= chunk;
				current = (NativeHandle4*)((byte*)current + chunk * 4u);
			}
			return;
		}
		uint left = (uint)nCount;
		NativeHandle4* target = pElements;
		while (left > 0u)
		{
			uint chunk = (left < 536870911u) ? left : 536870911u;
			uint size = chunk * 4u;
			// A short read means the archive ended early, so an archive exception is raised
			// instead of leaving the array partly filled without notice.
			if (ReadBytes(ar, target, size) != size)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			left -= chunk;
			target = (NativeHandle4*)((byte*)target + size);
		}
	}

	/// <summary>
	/// Each element's data is destroyed before FreeDataChain releases the blocks that hold the
	/// nodes. Nodes are not freed one by one, because they live inside those blocks. All list
	/// pointers and the count are then reset to empty.
	/// </summary>
	internal static void RemoveAllElements(ListMap* t)
	{
		for (ListMap.CNode* cNode = t->m_pNodeHead; cNode != null; cNode = cNode->pNext)
		{
			DestroyNativeHandle4(&cNode->data, 0u);
		}
		t->m_nCount = 0;
		t->m_pNodeFree = null;
		t->m_pNodeTail = null;
		t->m_pNodeHead = null;
		FreeDataChain(t->m_pBlocks);
		t->m_pBlocks = null;
	}

	/// <summary>
	/// Same chunked store and load as SerializeHtArray, but with 16-byte elements. The cap of
	/// 134217727 keeps chunk * 16 at most 2147483632 bytes.
	/// </summary>
	internal static void SerializeDocIdArray(CArchive* ar, wpsWOdm_Profile_class._DocId* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			wpsWOdm_Profile_class._DocId* current = pElements;
			while (remaining > 0u)
			{
				uint chunk = (remaining < 134217727u) ? remaining : 134217727u;
				uint size = chunk * 16u;
				WriteBytes(ar, current, size);
				remaining -= chunk;
				current = (wpsWOdm_Profile_class._DocId*)((byte*)current + size);
			}
			return;
		}
		uint left = (uint)nCount;
		wpsWOdm_Profile_class._DocId* target = pElements;
		while (left > 0u)
		{
			uint chunk = (left < 134217727u) ? left : 134217727u;
			uint size = chunk * 16u;
			if (ReadBytes(ar, target, size) != size)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			left -= chunk;
			target = (wpsWOdm_Profile_class._DocId*)((byte*)target + size);
		}
	}

	/// <summary>
	/// Same chunked pattern with 4-byte elements and the 536870911-element cap.
	/// </summary>
	internal static void SerializeDocDataArray(CArchive* ar, wpsWOdm_Profile_class._DocData* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			wpsWOdm_Profile_class._DocData* current = pElements;
			while (remaining > 0u)
			{
				uint chunk = (remaining < 536870911u) ? remaining : 536870911u;
				WriteBytes(ar, current, chunk * 4u);
				remaining -= chunk;
				current = (wpsWOdm_Profile_class._DocData*)((byte*)current + chunk * 4u);
			}
			return;
		}
		uint left = (uint)nCount;
		wpsWOdm_Profile_class._DocData* target = pElements;
		while (left > 0u)
		{
			uint chunk = (left < 536870911u) ? left : 536870911u;
			uint size = chunk * 4u;
			if (ReadBytes(ar, target, size) != size)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			left -= chunk;
			target = (wpsWOdm_Profile_class._DocData*)((byte*)target + size);
		}
	}

	/// <summary>
	/// The first member is copied as a raw pointer value, and the second through CopyBuffer.
	/// </summary>
	internal static std.PointerBufferPair* ConstructYpPair(std.PointerBufferPair* t, void** _Val1, std.Buffer* _Val2)
	{
		t->_Val1 = *_Val1;
		CopyBuffer(&t->_Val2, _Val2);
		return t;
	}

	internal static void ResetZiNoOp(std.AllocatorE* t)
	{
	}

	internal static std.NativeBlockE* GetSelfZb(std.NativeBlockE* t)
	{
		return t;
	}

	internal static void ResetZpNoOp(std.AllocatorF* t)
	{
	}

	internal static std.NativeBlockF* GetSelfZj(std.NativeBlockF* t)
	{
		return t;
	}

	internal static void ResetZwNoOp(std.AllocatorG* t)
	{
	}

	internal static std.NativeBlockG* GetSelfZq(std.NativeBlockG* t)
	{
		return t;
	}

	internal static void FreeZaNode(std.NodeAllocatorG* t, std.NodeListG._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static void DestroyZaNodeNoOp(std.NodeAllocatorG* t, std.NodeListG._Node* _Ptr)
	{
	}

	[SpecialName]
	internal static std.NativeBlockE* AssignZb(std.NativeBlockE* t, std.NativeBlockE* x)
	{
		return t;
	}

	internal static void FreeYyNode(std.NodeAllocatorE* t, std.NodeListE._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static void ReleaseYyNode(std.NodeAllocatorE* t, std.NodeListE._Node* _Ptr)
	{
		DestroyNodeListEValue(_Ptr, 0u);
	}

	internal static void ResetZzNoOp(std.NodePointerAllocatorE* t, std.NodeListE._Node** _Ptr)
	{
	}

	[SpecialName]
	internal static std.NativeBlockF* AssignZj(std.NativeBlockF* t, std.NativeBlockF* x)
	{
		return t;
	}

	internal static void FreeYzNode(std.NodeAllocatorF* t, std.NodeListF._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static void ResetAabNoOp(std.NodePointerAllocatorF* t, std.NodeListF._Node** _Ptr)
	{
	}

	[SpecialName]
	internal static std.NativeBlockG* AssignZq(std.NativeBlockG* t, std.NativeBlockG* x)
	{
		return t;
	}

	internal static void ResetAadNoOp(std.NodePointerAllocatorG* t, std.NodeListG._Node** _Ptr)
	{
	}

	/// <summary>
	/// Returns a fixed cap that does not depend on t.
	/// </summary>
	internal static uint GetMaxElementCountZb(std.NativeBlockE* t)
	{
		return 97612893u;
	}

	internal static uint GetMaxElementCountZj(std.NativeBlockF* t)
	{
		return 214748364u;
	}

	internal static uint GetMaxElementCountZq(std.NativeBlockG* t)
	{
		return 214748364u;
	}

	internal static void AssignYyNode(std.NodePointerAllocatorE* t, std.NodeListE._Node** _Ptr, std.NodeListE._Node** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal static void ReleaseYzNode(std.NodeAllocatorF* t, std.NodeListF._Node* _Ptr)
	{
		DestroyNodeListFValue(_Ptr, 0u);
	}

	internal static void AssignYzNode(std.NodePointerAllocatorF* t, std.NodeListF._Node** _Ptr, std.NodeListF._Node** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal static void AssignZaNode(std.NodePointerAllocatorG* t, std.NodeListG._Node** _Ptr, std.NodeListG._Node** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal static std.AllocatorE* GetSelfZi(std.AllocatorE* t, std.NativeBlockE* x)
	{
		return t;
	}

	internal static std.AllocatorF* GetSelfZp(std.AllocatorF* t, std.NativeBlockF* x)
	{
		return t;
	}

	internal static std.AllocatorG* GetSelfZw(std.AllocatorG* t, std.NativeBlockG* x)
	{
		return t;
	}

	internal static std.PointerBufferPairCopy* AssignYq(std.PointerBufferPairCopy* t, std.PointerBufferPair* _Right)
	{
		t->_Val1 = _Right->_Val1;
		CopyBuffer(&t->_Val2, &_Right->_Val2);
		return t;
	}

	internal static std.NodePointerAllocatorE* GetSelfZz(std.NodePointerAllocatorE* t, std.NativeBlockE* x)
	{
		return t;
	}

	internal static std.NodePointerAllocatorF* GetSelfAab(std.NodePointerAllocatorF* t, std.NativeBlockF* x)
	{
		return t;
	}

	internal static std.NodePointerAllocatorG* GetSelfAad(std.NodePointerAllocatorG* t, std.NativeBlockG* x)
	{
		return t;
	}

	internal static std.NodeAllocatorE* GetSelfZy(std.NodeAllocatorE* t, std.NativeBlockE* x)
	{
		return t;
	}

	internal static std.NodeAllocatorF* GetSelfAaa(std.NodeAllocatorF* t, std.NativeBlockF* x)
	{
		return t;
	}

	internal static std.NodeAllocatorG* GetSelfZx(std.NodeAllocatorG* t, std.NativeBlockG* x)
	{
		return t;
	}

	/// <summary>
	/// Unlike AssignBstrValue, this makes its own copy with SysAllocString. A null pSrc leaves
	/// m_str null. If allocation returns null, m_str is already null when ThrowOnHResult is called
	/// with an error HRESULT. Assigning the stored pointer to itself does nothing.
	/// </summary>
	internal static ATL.BstrWrapper* AssignBstrFromSource(ATL.BstrWrapper* t, char* pSrc)
	{
		if (pSrc != t->m_str)
		{
			SysFreeString(t->m_str);
			if (pSrc != null)
			{
				char* ptr = SysAllocString(pSrc);
				t->m_str = ptr;
				if (ptr != null)
				{
					return t;
				}
				ThrowOnHResult(-2147024882);
			}
			t->m_str = null;
		}
		return t;
	}

	/// <summary>
	/// Registers RunStaticDestructors with _atexit_m so that it runs at exit.
	/// </summary>
	internal static void RegisterExitCallback()
	{
		_atexit_m(&RunStaticDestructors);
	}

	/// <summary>
	/// Chunked store and load for 4-byte elements, with the 536870911-element cap.
	/// </summary>
	internal static void SerializeIoArray(CArchive* ar, NativeCounter4* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((ar->m_nMode & 1) == 0)
		{
			uint remaining = (uint)nCount;
			NativeCounter4* current = pElements;
			while (remaining > 0u)
			{
				uint chunk = (remaining < 536870911u) ? remaining : 536870911u;
				WriteBytes(ar, current, chunk * 4u);
				remaining -= chunk;
				current = (NativeCounter4*)((byte*)current + chunk * 4u);
			}
			return;
		}
		uint left = (uint)nCount;
		NativeCounter4* target = pElements;
		while (left > 0u)
		{
			uint chunk = (left < 536870911u) ? left : 536870911u;
			uint size = chunk * 4u;
			if (ReadBytes(ar, target, size) != size)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			left -= chunk;
			target = (NativeCounter4*)((byte*)target + size);
		}
	}

	/// <summary>
	/// The count moves first. On load, SetStreamListSize resizes the list before SerializeIoArray
	/// fills m_pData with m_nCount elements.
	/// </summary>
	internal static void SerializeHlElements(StreamList* t, CArchive* ar)
	{
		if ((ar->m_nMode & 1) == 0)
		{
			WriteCount(ar, (uint)t->m_nCount);
		}
		else
		{
			int nCount = (int)ReadCount(ar);
			SetStreamListSize(t, nCount, -1);
		}
		SerializeIoArray(ar, t->m_pData, t->m_nCount);
	}

	internal static std.StreamPosition* InitStreamOffset(std.StreamPosition* t, int _Off)
	{
		t->_Off = _Off;
		t->_Fpos = 0L;
		t->_Seekcount = 0;
		return t;
	}

	/// <summary>
	/// Position is _Fpos plus _Off; for example, _Fpos 100 and _Off 4 give 104. The cast keeps only
	/// the low 32 bits of _Fpos.
	/// </summary>
	internal static int GetStreamPosition(std.StreamPosition* t)
	{
		return (int)t->_Fpos + t->_Off;
	}

	/// <summary>
	/// The state argument is stored in _Seekcount, and the offset starts at zero.
	/// </summary>
	internal static std.StreamPosition* InitStreamState(std.StreamPosition* t, int _State, long _Fileposition)
	{
		t->_Off = 0;
		t->_Fpos = _Fileposition;
		t->_Seekcount = _State;
		return t;
	}

	/// <summary>
	/// Records whether the module is a DLL and its instance handle. For a DLL, it calls
	/// InternalDllMain with reason 1, the process-attach code. RunPostDllMain later uses the same
	/// stored flag and handle for the matching detach call.
	/// </summary>
	internal static PostDllMain* InitPostDllMain(PostDllMain* t)
	{
		t->callInitRoutines = 0;
		t->callInitRoutines = AfxIsModuleDll();
		HINSTANCE__* instanceHandle = AfxGetInstanceHandleHelper();
		t->instanceHandle = instanceHandle;
		if (t->callInitRoutines != 0)
		{
			InternalDllMain(instanceHandle, 1u, null);
		}
		return t;
	}

	internal static void RunPostDllMain(PostDllMain* t)
	{
		if (t->callInitRoutines != 0)
		{
			InternalDllMain(t->instanceHandle, 0u, null);
		}
	}

	internal static PostRawDllMain* InitPostRawDllMain(PostRawDllMain* t)
	{
		RawDllMain(null, 1u, null);
		return t;
	}

	/// <summary>
	/// Runs the attach call at once and registers RunRawDllExit, which makes the detach call with
	/// reason 0 at exit.
	/// </summary>
	internal static void RegisterRawDllExit()
	{
		RawDllMain(null, 1u, null);
		_atexit_m(&RunRawDllExit);
	}

	internal static void RunRawDllExit()
	{
		RawDllMain(null, 0u, null);
	}

	/// <summary>
	/// Returns false only when __native_vcclrit_reason is uint.MaxValue and __native_dllmain_reason
	/// is 0 or 1. Every other combination returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainPending()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// The cookie is not read, and the method returns 0.
	/// </summary>
	internal static int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when per-process cleanup is needed but hasPerProcess is unset, or when native cleanup
	/// is needed with no native root set and the startup state still uninitialized.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeShutdownRequired()
	{
		return (NeedsPerProcessCleanup() && !hasPerProcess) || (NeedsNativeCleanup() && !hasNativeRootSet && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	/// <summary>
	/// These reset helpers each return one startup counter, flag or progress state to its initial
	/// value.
	/// </summary>
	internal static void ResetCxjCounter()
	{
		initializedCount = 0;
	}

	internal static void ResetCwzFlag()
	{
		uninitializedFlag = 0;
	}

	internal static void ResetCxeFlag()
	{
		isDefaultDomain = false;
	}

	internal static void ResetCxmState()
	{
		initializedVtables = CrtDetails.Progress.State.Uninitialized;
	}

	internal static void ResetCxhState()
	{
		initializedNative = CrtDetails.Progress.State.Uninitialized;
	}

	internal static void ResetCxpState()
	{
		initializedPerProcess = CrtDetails.Progress.State.Uninitialized;
	}

	internal static void ResetCxcState()
	{
		initializedPerAppDomain = CrtDetails.Progress.State.Uninitialized;
	}

	/// <summary>
	/// The message is stored before InitializeDefaultDomain runs, so a later read through
	/// GetHandleTarget, as StartNativeModule does on failure, reports this stage.
	/// </summary>
	internal static void ReportInitFailure(CrtDetails.LanguageSupport* t)
	{
		SetHandleTarget((NativeModuleHandle*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	[DebuggerStepThrough]
	internal static void ReportUnloadRegistrationFailure(CrtDetails.LanguageSupport* t)
	{
		SetHandleTarget((NativeModuleHandle*)t, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(new EventHandler(OnDomainUnload));
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback and clears the per-process flag. _cexit runs only when native state
	/// was set up, and the startup state is then marked uninitialized. The native root flag is
	/// cleared last, and 0 is returned.
	/// </summary>
	internal static int ExitCleanup(void* cookie)
	{
		_exit_callback();
		hasPerProcess = false;
		if (hasNative)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			hasNative = false;
		}
		hasNativeRootSet = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnDomainUnload(object source, EventArgs arguments)
	{
		// The Interlocked.Exchange lets only the first unload call proceed. The app exit callback
		// runs on that call either way, but CleanupProcess runs only when this decrement takes the
		// module count to zero.
		if (initializedCount != 0 && Interlocked.Exchange(ref uninitializedFlag, 1) == 0)
		{
			bool flag = Interlocked.Decrement(ref moduleReferenceCount) == 0;
			_app_exit_callback();
			if (flag)
			{
				CleanupProcess();
			}
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void HandleStartupException(CrtDetails.LanguageSupport* t, Exception innerException)
	{
		// Undoes the reference taken in StartNativeModule. If the undo itself throws, that
		// exception is nested with the original one.
		try
		{
			bool num = Interlocked.Decrement(ref moduleReferenceCount) == 0;
			RunAppExitCallback();
			if (num)
			{
				CleanupProcess();
			}
		}
		catch (Exception val)
		{
			// A RuntimeWrappedException carries a non-CLS exception, so null is passed in its
			// place.
			ThrowNestedModuleLoadException(innerException, (val is RuntimeWrappedException) ? null : val);
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static void StartNativeModule(CrtDetails.LanguageSupport* t)
	{
		// flag records whether the reference count was raised, so a failure undoes the increment
		// only when it happened.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleTarget((NativeModuleHandle*)t, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment and the flag sit in the finally block of a constrained region, where a
			// thread abort cannot separate them.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref moduleReferenceCount);
				flag = true;
			}
			// If initialization throws, the catch undoes the reference and rethrows with the
			// message most recently stored through SetHandleTarget.
			InitializeModuleState(t);
		}
		catch (Exception val)
		{
			Exception exception = (val is RuntimeWrappedException) ? null : val;
			if (flag)
			{
				HandleStartupException(t, exception);
			}
			ThrowModuleLoadException(GetHandleTarget((NativeModuleHandle*)t), exception);
		}
	}

	/// <summary>
	/// Gives t the handle that SetHandleTarget and GetHandleTarget later reach through the same
	/// pointer cast.
	/// </summary>
	internal static CrtDetails.LanguageSupport* InitLanguageSupport(CrtDetails.LanguageSupport* t)
	{
		AllocHandleAt((NativeModuleHandle*)t);
		return t;
	}
}
