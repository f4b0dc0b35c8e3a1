/*
 * Low-level helpers that work on native containers through raw byte offsets. They cover iterator
 * and pointer-holder steps, a vector of 68-byte attribute records with index, copy and assignment
 * operations, forward and backward element copies, and a family of chained hash maps. Every hash
 * map keeps its bucket array pointer at offset 4, its bucket count at 8, its element count at 12
 * and a free-node list head at 16. Each Remove method hashes the key, walks one bucket chain,
 * splices out the match and recycles the node, either through a Release method or inline. The
 * vector code reads first, last and capacity-end pointers at offsets 4, 8 and 12. All pointers are
 * stored through int casts, so the code relies on a 4-byte pointer layout.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns null whatever t holds; t is not read.
	/// </summary>
	internal unsafe static int* NullPointer(std.IteratorBase t)
	{
		return null;
	}

	internal unsafe static int* NullCharPointer(char* t)
	{
		return null;
	}

	/// <summary>
	/// Adds 2 to the int at offset 4, the field GetTargetPointer reads as a char pointer, so the
	/// stored position moves by one 2-byte char; t itself is returned, not a copy taken before the
	/// step.
	/// </summary>
	internal unsafe static std.IteratorBase* AdvanceIteratorByTwo(std.IteratorBase* t)
	{
		std.IteratorBase* result = t;
		*(int*)((byte*)t + 4) += 2;
		return result;
	}

	/// <summary>
	/// Shifting the byte distance right once turns it into a char count before it is added to
	/// *_Off; e.g. _First 0x1000 and _Last 0x100A give 10 bytes, 5 chars, so an offset of 3 becomes
	/// 8.
	/// </summary>
	internal unsafe static void AddHalfSpanOffset(char* _First, char* _Last, int* _Off)
	{
		*_Off = (int)(((byte*)_Last - (byte*)_First >> 1) + *_Off);
	}

	/// <summary>
	/// Reinterprets the 32-bit value at offset 4 as a char pointer.
	/// </summary>
	internal unsafe static char* GetTargetPointer(std.IteratorBase* t)
	{
		return (char*)*(int*)((byte*)t + 4);
	}

	/// <summary>
	/// Passes both arguments unchanged to fqg and returns its pointer.
	/// </summary>
	internal unsafe static char* wcsrchr(char* _Str, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		return fqg(_Str, _Ch);
	}

	/// <summary>
	/// Inverts IsEqualGUID: 1 when the GUIDs differ (IsEqualGUID gave 0), 0 when they match.
	/// </summary>
	internal unsafe static int AreGuidsDifferent(_GUID* guidOne, _GUID* guidOther)
	{
		return (IsEqualGUID(guidOne, guidOther) == 0) ? 1 : 0;
	}

	/// <summary>
	/// Stores the value in the first four bytes of t and returns t for chaining.
	/// </summary>
	internal unsafe static std.ScopedBuffer28._Size_type_nosscl* SetSizeValue(std.ScopedBuffer28._Size_type_nosscl* t, uint _Val)
	{
		*(int*)t = (int)_Val;
		return t;
	}

	/// <summary>
	/// Gives t copies of _Right's 68-byte records, reusing t's storage when it can; the three
	/// branches depend on whether the source fits in t's current size, in its capacity, or in
	/// neither.
	/// </summary>
	internal unsafe static std.VectorBase* AssignVectorBuffer(std.VectorBase* t, std.VectorBase* _Right)
	{
		// With self-assignment nothing is done; otherwise the reallocation branch would delete the
		// buffer it is about to copy from.
		if ((int)t != (int)_Right)
		{
			int num = *(int*)((byte*)_Right + 8);
			int num2 = *(int*)((byte*)_Right + 4);
			// Element count is the byte span from first (offset 4) to last (offset 8) divided by
			// the record size.
			int num3 = (num - num2) / 68;
			if (num3 == 0)
			{
				// An empty source goes straight to dsk with t and skips all copying.
				dsk(t);
			}
			else
			{
				int num4 = *(int*)((byte*)t + 8);
				int num5 = *(int*)((byte*)t + 4);
				int num6 = (num4 - num5) / 68;
				// Fits in current size: the source overwrites t's leading records, eyw(…, 0) runs
				// on each leftover trailing record, and last becomes first + count * 68; e.g.
				// source 3, t 5: records 3 and 4 get eyw, last = first + 204.
				if ((uint)num3 <= (uint)num6)
				{
					_PWAttributeInfo_stc* ptr = CopyAttributesForward((_PWAttributeInfo_stc*)num2, (_PWAttributeInfo_stc*)num, (_PWAttributeInfo_stc*)num5);
					_PWAttributeInfo_stc* ptr2 = (_PWAttributeInfo_stc*)*(int*)((byte*)t + 8);
					for (_PWAttributeInfo_stc* ptr3 = ptr; (int)ptr3 != (int)ptr2; ptr3 = (_PWAttributeInfo_stc*)((byte*)ptr3 + 68))
					{
						eyw(ptr3, 0u);
					}
					*(int*)((byte*)t + 8) = (*(int*)((byte*)_Right + 8) - *(int*)((byte*)_Right + 4)) / 68 * 68 + *(int*)((byte*)t + 4);
				}
				else
				{
					int num7;
					if (num5 != 0)
					{
						// Capacity in records, measured to the capacity end at offset 12; a null
						// first pointer means there is no buffer, so capacity is zero.
						num7 = (*(int*)((byte*)t + 12) - num5) / 68;
					}
					else
					{
						num7 = 0;
					}
					// Fits in capacity: the first num6 source records overwrite t's existing ones,
					// then dsw receives the rest of the source and t's current last, and its
					// result becomes t's new last.
					if ((uint)num3 <= (uint)num7)
					{
						int num8 = *(int*)((byte*)_Right + 4);
						// num9 is the source address just past the records that already have a
						// counterpart in t; e.g. num6 2 puts it 136 bytes after the source's
						// first.
						int num9 = num6 * 68 + num8;
						CopyAttributesForward((_PWAttributeInfo_stc*)num8, (_PWAttributeInfo_stc*)num9, (_PWAttributeInfo_stc*)num5);
						*(int*)((byte*)t + 8) = (int)dsw(t, (_PWAttributeInfo_stc*)num9, (_PWAttributeInfo_stc*)*(int*)((byte*)_Right + 8), (_PWAttributeInfo_stc*)*(int*)((byte*)t + 8));
					}
					else
					{
						// Needs more room: every existing record gets eyw(…, 0) and the old buffer
						// is deleted before dac is asked for num10 records.
						if (num5 != 0)
						{
							_PWAttributeInfo_stc* ptr4 = (_PWAttributeInfo_stc*)num4;
							_PWAttributeInfo_stc* ptr5 = (_PWAttributeInfo_stc*)num5;
							for (_PWAttributeInfo_stc* ptr6 = ptr5; (int)ptr6 != (int)ptr4; ptr6 = (_PWAttributeInfo_stc*)((byte*)ptr6 + 68))
							{
								eyw(ptr6, 0u);
							}
							delete((void*)*(int*)((byte*)t + 4));
						}
						uint num10 = (uint)((*(int*)((byte*)_Right + 8) - *(int*)((byte*)_Right + 4)) / 68);
						// The copy runs only when dac returns true; dsw then writes the whole
						// source from t's first, and its result is stored as t's last.
						if (dac(t, num10))
						{
							*(int*)((byte*)t + 8) = (int)dsw(t, (_PWAttributeInfo_stc*)*(int*)((byte*)_Right + 4), (_PWAttributeInfo_stc*)*(int*)((byte*)_Right + 8), (_PWAttributeInfo_stc*)*(int*)((byte*)t + 4));
						}
					}
				}
			}
		}
		return t;
	}

	/// <summary>
	/// Copies the first-element pointer (offset 4) into the holder.
	/// </summary>
	internal unsafe static std.PointerHolder* CopyFirstPointerTo(std.VectorBase* t, std.PointerHolder* x)
	{
		*(int*)x = *(int*)((byte*)t + 4);
		return x;
	}

	/// <summary>
	/// Copies the last pointer (offset 8), one past the final record, into the holder.
	/// </summary>
	internal unsafe static std.PointerHolder* CopyEndPointerTo(std.VectorBase* t, std.PointerHolder* x)
	{
		*(int*)x = *(int*)((byte*)t + 8);
		return x;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsVectorEmpty(std.VectorBase* t)
	{
		int num = *(int*)((byte*)t + 8);
		// True when first and last are less than one 68-byte record apart, meaning no elements.
		return (num - *(int*)((byte*)t + 4)) / 68 == 0 == true;
	}

	internal unsafe static _PWAttributeInfo_stc* GetElementAtIndex(std.VectorBase* t, uint _Pos)
	{
		// Record _Pos is at first + _Pos * 68, e.g. _Pos 2 gives first + 136; _Pos is not compared
		// with the size, so callers must keep it below the count.
		return (_PWAttributeInfo_stc*)(int)(_Pos * 68 + *(int*)((byte*)t + 4));
	}

	internal unsafe static std.PointerHolder* ResetPointer(std.PointerHolder* t)
	{
		*(int*)t = 0;
		return t;
	}

	internal unsafe static _PWAttributeInfo_stc* ReadPointer(std.PointerHolder* t)
	{
		return (_PWAttributeInfo_stc*)*(int*)t;
	}

	/// <summary>
	/// The holder is a 4-byte int followed by a vector at offset 4; the int is copied, then dav
	/// receives that vector slot and _Val2.
	/// </summary>
	internal unsafe static std.PairHolder* ConstructPairHolder(std.PairHolder* t, int* _Val1, std.VectorBase* _Val2)
	{
		*(int*)t = *_Val1;
		dav((std.VectorBase*)((byte*)t + 4), _Val2);
		return t;
	}

	/// <summary>
	/// Returns a fixed constant; t is not read.
	/// </summary>
	internal unsafe static uint GetMaxSizeLimit(std.LocaleSlot32* t)
	{
		return 214748364u;
	}

	/// <summary>
	/// Walks [_First, _Last) front to back, calling fdu(destination, source) per 68-byte record.
	/// Returns the address just past the last written record, which is _Dest for an empty range.
	/// Front-to-back order suits a destination at or before an overlapping source.
	/// </summary>
	internal unsafe static _PWAttributeInfo_stc* CopyAttributesForward(_PWAttributeInfo_stc* _First, _PWAttributeInfo_stc* _Last, _PWAttributeInfo_stc* _Dest)
	{
		_PWAttributeInfo_stc* ptr = _Dest;
		for (_PWAttributeInfo_stc* ptr2 = _First; (int)ptr2 != (int)_Last; ptr2 = (_PWAttributeInfo_stc*)((byte*)ptr2 + 68))
		{
			fdu(ptr, ptr2);
			ptr = (_PWAttributeInfo_stc*)((byte*)ptr + 68);
		}
		return ptr;
	}

	/// <summary>
	/// _Dest is the end of the destination range; both cursors step back 36 bytes before
	/// eyu(destination, source) runs, and the returned pointer is the destination's new start.
	/// Working from the back lets a destination after an overlapping source be filled before unread
	/// source records are overwritten.
	/// </summary>
	internal unsafe static _PWEnvironmentInfo_stc* CopyEnvironmentsBackward(_PWEnvironmentInfo_stc* _First, _PWEnvironmentInfo_stc* _Last, _PWEnvironmentInfo_stc* _Dest)
	{
		_PWEnvironmentInfo_stc* ptr = _Last;
		_PWEnvironmentInfo_stc* ptr2 = _Dest;
		while ((int)ptr != (int)_First)
		{
			ptr = (_PWEnvironmentInfo_stc*)((byte*)ptr - 36);
			ptr2 = (_PWEnvironmentInfo_stc*)((byte*)ptr2 - 36);
			eyu(ptr2, ptr);
		}
		return ptr2;
	}

	/// <summary>
	/// Same backward walk for 68-byte attribute records, using fdu per record; the result is the
	/// start of the written range.
	/// </summary>
	internal unsafe static _PWAttributeInfo_stc* CopyAttributesBackward(_PWAttributeInfo_stc* _First, _PWAttributeInfo_stc* _Last, _PWAttributeInfo_stc* _Dest)
	{
		_PWAttributeInfo_stc* ptr = _Last;
		_PWAttributeInfo_stc* ptr2 = _Dest;
		while ((int)ptr != (int)_First)
		{
			ptr = (_PWAttributeInfo_stc*)((byte*)ptr - 68);
			ptr2 = (_PWAttributeInfo_stc*)((byte*)ptr2 - 68);
			fdu(ptr2, ptr);
		}
		return ptr2;
	}

	/// <summary>
	/// The iterator's first four bytes hold the current record address.
	/// </summary>
	internal unsafe static _PWEnvironmentInfo_stc* ReadRangeCurrent(std.RangeIterator* t)
	{
		return (_PWEnvironmentInfo_stc*)*(int*)t;
	}

	/// <summary>
	/// Steps by one 36-byte environment record, the stride CopyEnvironmentsBackward uses.
	/// </summary>
	internal unsafe static std.RangeIterator* AdvanceRangeByEnvironment(std.RangeIterator* t)
	{
		*(int*)t += 36;
		return t;
	}

	/// <summary>
	/// Steps by one 68-byte record, matching GetElementAtIndex.
	/// </summary>
	internal unsafe static std.PointerHolder* AdvancePointerByAttribute(std.PointerHolder* t)
	{
		*(int*)t += 68;
		return t;
	}

	internal unsafe static ThreadLock* GetThreadLockSelf(ThreadLock* t)
	{
		return t;
	}

	/// <summary>
	/// GUIDs are 16 bytes, so entry _Pos sits at the base pointer (offset 4) + _Pos * 16, e.g. _Pos
	/// 3 gives base + 48; the index is not range-checked.
	/// </summary>
	internal unsafe static _GUID* GetGuidAtIndex(std.Buffer* t, uint _Pos)
	{
		return (_GUID*)(int)(_Pos * 16 + *(int*)((byte*)t + 4));
	}

	internal unsafe static void ClearSetBase(std.SetBase* t)
	{
	}

	internal unsafe static std.LocaleSlot56* GetNodeKeySelf(std.LocaleSlot56* t)
	{
		return t;
	}

	internal unsafe static std.LocaleSlot56* AssignNodeKey(std.LocaleSlot56* t, std.LocaleSlot56* x)
	{
		return t;
	}

	internal unsafe static void ReleaseMapNode(std.MapBase* t, std.ListNodeContainer._Node** _Ptr)
	{
	}

	/// <summary>
	/// *_Val is read and copied into *_Ptr only when _Ptr is non-null.
	/// </summary>
	internal unsafe static void SetMapNodeIfNotNull(std.MapBase* t, std.ListNodeContainer._Node** _Ptr, std.ListNodeContainer._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	internal unsafe static std.SetBase* GetSetBaseSelf(std.SetBase* t, std.LocaleSlot56* x)
	{
		return t;
	}

	/// <summary>
	/// Start token: ~0 (all bits set) when the count at offset 12 is nonzero, null when the map is
	/// empty, so callers can test it before iterating; the value is not taken from any node.
	/// </summary>
	internal unsafe static __POSITION* GetStartPositionGr(AttributeRowMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static __POSITION* GetStartPositionGs(AttributeColumnMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static __POSITION* GetStartPositionHy(HyMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static std.MapBase* GetMapSelfByKey(std.MapBase* t, std.LocaleSlot56* x)
	{
		return t;
	}

	internal unsafe static std.FzBase* GetFzSelfByKey(std.FzBase* t, std.LocaleSlot56* x)
	{
		return t;
	}

	/// <summary>
	/// Element count kept at offset 12 and decremented on each removal.
	/// </summary>
	internal unsafe static int GetGtCount(GtHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	internal unsafe static int IsGtEmpty(GtHashMap* t)
	{
		return (*(int*)((byte*)t + 12) == 0) ? 1 : 0;
	}

	/// <summary>
	/// Returns 1 after removing the entry whose GUID equals *key, else 0. A null bucket array means
	/// nothing was ever inserted, so it returns 0 without hashing.
	/// </summary>
	internal unsafe static int RemoveGtByGuid(GtHashMap* t, _GUID* key)
	{
		if (*(int*)((byte*)t + 4) == 0)
		{
			return 0;
		}
		uint num = fgb(key);
		// Bucket slot = bucket array + (hash % bucket count) * 4; e.g. hash 100 with 7 buckets
		// gives bucket 2, slot at array + 8.
		GtHashMap.CAssoc** result = (GtHashMap.CAssoc**)((int)(num % (uint)(*(int*)((byte*)t + 8)) * 4) + *(int*)((byte*)t + 4));
		GtHashMap.CAssoc* ptr = (GtHashMap.CAssoc*)*(int*)result;
		while (ptr != null)
		{
			// The cached hash at node + 100 is compared first, so IsEqualGUID runs only on hash
			// matches; key is null-checked only once such a match is found.
			if (*(int*)((byte*)ptr + 100) == (int)num)
			{
				if (key == null)
				{
					AfxThrowInvalidArgException();
				}
				if (IsEqualGUID((_GUID*)ptr, key) != 0)
				{
					*(int*)result = *(int*)((byte*)ptr + 96);
					ReleaseGtAssociation(t, ptr);
					return 1;
				}
			}
			// Remembers the address of this node's next field so a later match can be unlinked
			// from its predecessor.
			result = (GtHashMap.CAssoc**)((byte*)ptr + 96);
			ptr = (GtHashMap.CAssoc*)*(int*)result;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionGt(GtHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetGuCount(GuHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	internal unsafe static int IsGuEmpty(GuHashMap* t)
	{
		return (*(int*)((byte*)t + 12) == 0) ? 1 : 0;
	}

	/// <summary>
	/// Same removal scheme for document keys: ffv hashes the key, the cached hash is at node + 188,
	/// the next link at + 184, and ffw compares the key stored at the node start.
	/// </summary>
	internal unsafe static int RemoveGuByDocumentKey(GuHashMap* t, wpsWOdm_CacheDocumentKey_stc* key)
	{
		if (*(int*)((byte*)t + 4) == 0)
		{
			return 0;
		}
		uint num = ffv(key);
		GuHashMap.CAssoc** result = (GuHashMap.CAssoc**)((int)(num % (uint)(*(int*)((byte*)t + 8)) * 4) + *(int*)((byte*)t + 4));
		GuHashMap.CAssoc* ptr = (GuHashMap.CAssoc*)*(int*)result;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 188) == (int)num)
			{
				if (key == null)
				{
					AfxThrowInvalidArgException();
				}
				if (ffw((wpsWOdm_CacheDocumentKey_stc*)ptr, key) != 0)
				{
					*(int*)result = *(int*)((byte*)ptr + 184);
					ReleaseGuAssociation(t, ptr);
					return 1;
				}
			}
			result = (GuHashMap.CAssoc**)((byte*)ptr + 184);
			ptr = (GuHashMap.CAssoc*)*(int*)result;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionGu(GuHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetGvCount(GvHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	/// <summary>
	/// Integer-key removal hashes with key &gt;&gt; 4; e.g. key 0x123 (291) gives hash 18, and with
	/// 17 buckets that is bucket 1.
	/// </summary>
	internal unsafe static int RemoveGvByIntKey(GvHashMap* t, int* key)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num == 0)
		{
			return 0;
		}
		// The key is read only after the empty-table check, so a null bucket array returns 0
		// without touching *key.
		uint num2 = (uint)(*key);
		uint num3 = num2 >> 4;
		GvHashMap.CAssoc** ptr3 = (GvHashMap.CAssoc**)(num3 % (uint)(*(int*)((byte*)t + 8)) * 4 + num);
		GvHashMap.CAssoc* ptr = (GvHashMap.CAssoc*)*(int*)ptr3;
		while (ptr != null)
		{
			// Both the cached hash (+28) and the stored key (offset 0) must match, because keys
			// such as 0x120 to 0x12F share one hash value.
			if (*(int*)((byte*)ptr + 28) == (int)num3 && (uint)(*(int*)ptr) == num2)
			{
				*(int*)ptr3 = *(int*)((byte*)ptr + 24);
				ReleaseGvAssociation(t, ptr);
				return 1;
			}
			ptr3 = (GvHashMap.CAssoc**)((byte*)ptr + 24);
			ptr = (GvHashMap.CAssoc*)*(int*)ptr3;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionGv(GvHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetGxCount(GxHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	/// <summary>
	/// Same as RemoveGvByIntKey, with the next link at + 16 and the cached hash at + 20.
	/// </summary>
	internal unsafe static int RemoveGxByIntKey(GxHashMap* t, int* key)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num == 0)
		{
			return 0;
		}
		uint num2 = (uint)(*key);
		uint num3 = num2 >> 4;
		GxHashMap.CAssoc** ptr3 = (GxHashMap.CAssoc**)(num3 % (uint)(*(int*)((byte*)t + 8)) * 4 + num);
		GxHashMap.CAssoc* ptr = (GxHashMap.CAssoc*)*(int*)ptr3;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 20) == (int)num3 && (uint)(*(int*)ptr) == num2)
			{
				*(int*)ptr3 = *(int*)((byte*)ptr + 16);
				ReleaseGxAssociation(t, ptr);
				return 1;
			}
			ptr3 = (GxHashMap.CAssoc**)((byte*)ptr + 16);
			ptr = (GxHashMap.CAssoc*)*(int*)ptr3;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionGx(GxHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetGyCount(GyHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	/// <summary>
	/// Same integer-key scheme, with the next link at + 20 and the hash at + 24.
	/// </summary>
	internal unsafe static int RemoveGyByIntKey(GyHashMap* t, int* key)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num == 0)
		{
			return 0;
		}
		uint num2 = (uint)(*key);
		uint num3 = num2 >> 4;
		GyHashMap.CAssoc** ptr3 = (GyHashMap.CAssoc**)(num3 % (uint)(*(int*)((byte*)t + 8)) * 4 + num);
		GyHashMap.CAssoc* ptr = (GyHashMap.CAssoc*)*(int*)ptr3;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 24) == (int)num3 && (uint)(*(int*)ptr) == num2)
			{
				*(int*)ptr3 = *(int*)((byte*)ptr + 20);
				ReleaseGyAssociation(t, ptr);
				return 1;
			}
			ptr3 = (GyHashMap.CAssoc**)((byte*)ptr + 20);
			ptr = (GyHashMap.CAssoc*)*(int*)ptr3;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionGy(GyHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetGzCount(GzHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	/// <summary>
	/// Same layout as RemoveGxByIntKey: next link at + 16, cached hash at + 20.
	/// </summary>
	internal unsafe static int RemoveGzByIntKey(GzHashMap* t, int* key)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num == 0)
		{
			return 0;
		}
		uint num2 = (uint)(*key);
		uint num3 = num2 >> 4;
		GzHashMap.CAssoc** ptr3 = (GzHashMap.CAssoc**)(num3 % (uint)(*(int*)((byte*)t + 8)) * 4 + num);
		GzHashMap.CAssoc* ptr = (GzHashMap.CAssoc*)*(int*)ptr3;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 20) == (int)num3 && (uint)(*(int*)ptr) == num2)
			{
				*(int*)ptr3 = *(int*)((byte*)ptr + 16);
				ReleaseGzAssociation(t, ptr);
				return 1;
			}
			ptr3 = (GzHashMap.CAssoc**)((byte*)ptr + 16);
			ptr = (GzHashMap.CAssoc*)*(int*)ptr3;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionGz(GzHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetHaCount(HaHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	/// <summary>
	/// Same integer-key scheme, with the next link at + 28 and the hash at + 32.
	/// </summary>
	internal unsafe static int RemoveHaByIntKey(HaHashMap* t, int* key)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num == 0)
		{
			return 0;
		}
		uint num2 = (uint)(*key);
		uint num3 = num2 >> 4;
		HaHashMap.CAssoc** ptr3 = (HaHashMap.CAssoc**)(num3 % (uint)(*(int*)((byte*)t + 8)) * 4 + num);
		HaHashMap.CAssoc* ptr = (HaHashMap.CAssoc*)*(int*)ptr3;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 32) == (int)num3 && (uint)(*(int*)ptr) == num2)
			{
				*(int*)ptr3 = *(int*)((byte*)ptr + 28);
				ReleaseHaAssociation(t, ptr);
				return 1;
			}
			ptr3 = (HaHashMap.CAssoc**)((byte*)ptr + 28);
			ptr = (HaHashMap.CAssoc*)*(int*)ptr3;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionHa(HaHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetHbCount(HbHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	internal unsafe static int IsHbEmpty(HbHashMap* t)
	{
		return (*(int*)((byte*)t + 12) == 0) ? 1 : 0;
	}

	/// <summary>
	/// Attribute-key removal: feq hashes, fer compares the key held at the node start, the cached
	/// hash is at + 56 and the next link at + 52.
	/// </summary>
	internal unsafe static int RemoveHbByAttributeKey(HbHashMap* t, wpsWOdm_CacheAttributeKey_stc* key)
	{
		if (*(int*)((byte*)t + 4) == 0)
		{
			return 0;
		}
		uint num = feq(key);
		HbHashMap.CAssoc** result = (HbHashMap.CAssoc**)((int)(num % (uint)(*(int*)((byte*)t + 8)) * 4) + *(int*)((byte*)t + 4));
		HbHashMap.CAssoc* ptr = (HbHashMap.CAssoc*)*(int*)result;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 56) == (int)num)
			{
				if (key == null)
				{
					AfxThrowInvalidArgException();
				}
				if (fer((wpsWOdm_CacheAttributeKey_stc*)ptr, key) != 0)
				{
					*(int*)result = *(int*)((byte*)ptr + 52);
					ReleaseHbAssociation(t, ptr);
					return 1;
				}
			}
			result = (HbHashMap.CAssoc**)((byte*)ptr + 52);
			ptr = (HbHashMap.CAssoc*)*(int*)result;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionHb(HbHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetHcCount(HcHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	internal unsafe static int IsHcEmpty(HcHashMap* t)
	{
		return (*(int*)((byte*)t + 12) == 0) ? 1 : 0;
	}

	/// <summary>
	/// Hashes and compares like RemoveHbByAttributeKey, but unlinks and recycles inline with no
	/// per-node call before the free-list push.
	/// </summary>
	internal unsafe static int RemoveHcByAttributeKey(HcHashMap* t, wpsWOdm_CacheAttributeKey_stc* key)
	{
		if (*(int*)((byte*)t + 4) == 0)
		{
			return 0;
		}
		uint num = feq(key);
		HcHashMap.CAssoc** ptr2 = (HcHashMap.CAssoc**)((int)(num % (uint)(*(int*)((byte*)t + 8)) * 4) + *(int*)((byte*)t + 4));
		HcHashMap.CAssoc* ptr = (HcHashMap.CAssoc*)*(int*)ptr2;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 32) == (int)num)
			{
				if (key == null)
				{
					AfxThrowInvalidArgException();
				}
				if (fer((wpsWOdm_CacheAttributeKey_stc*)ptr, key) != 0)
				{
					// Node + 28 is the next link: it first feeds the predecessor slot, then takes
					// the old free-list head at offset 16 as the node becomes the new head.
					HcHashMap.CAssoc* ptr3 = (HcHashMap.CAssoc*)((byte*)ptr + 28);
					*(int*)ptr2 = *(int*)ptr3;
					*(int*)ptr3 = *(int*)((byte*)t + 16);
					*(int*)((byte*)t + 16) = (int)ptr;
					*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
					// The count is decremented first; eax runs with the map only when the count
					// has reached zero.
					if (*(int*)((byte*)t + 12) == 0)
					{
						eax(t);
					}
					return 1;
				}
			}
			ptr2 = (HcHashMap.CAssoc**)((byte*)ptr + 28);
			ptr = (HcHashMap.CAssoc*)*(int*)ptr2;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionHc(HcHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetHdCount(HdHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	/// <summary>
	/// GUID removal with inline recycling: the cached hash is at + 36, the next link at + 32, and
	/// eao is called when the count reaches zero.
	/// </summary>
	internal unsafe static int RemoveHdByGuid(HdHashMap* t, _GUID* key)
	{
		if (*(int*)((byte*)t + 4) == 0)
		{
			return 0;
		}
		uint num = fgb(key);
		HdHashMap.CAssoc** ptr2 = (HdHashMap.CAssoc**)((int)(num % (uint)(*(int*)((byte*)t + 8)) * 4) + *(int*)((byte*)t + 4));
		HdHashMap.CAssoc* ptr = (HdHashMap.CAssoc*)*(int*)ptr2;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 36) == (int)num)
			{
				if (key == null)
				{
					AfxThrowInvalidArgException();
				}
				if (IsEqualGUID((_GUID*)ptr, key) != 0)
				{
					HdHashMap.CAssoc* ptr3 = (HdHashMap.CAssoc*)((byte*)ptr + 32);
					*(int*)ptr2 = *(int*)ptr3;
					*(int*)ptr3 = *(int*)((byte*)t + 16);
					*(int*)((byte*)t + 16) = (int)ptr;
					*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
					if (*(int*)((byte*)t + 12) == 0)
					{
						eao(t);
					}
					return 1;
				}
			}
			ptr2 = (HdHashMap.CAssoc**)((byte*)ptr + 32);
			ptr = (HdHashMap.CAssoc*)*(int*)ptr2;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionHd(HdHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetHeCount(HeHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	/// <summary>
	/// Same integer-key scheme as RemoveGxByIntKey, offsets + 16 and + 20.
	/// </summary>
	internal unsafe static int RemoveHeByIntKey(HeHashMap* t, int* key)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num == 0)
		{
			return 0;
		}
		uint num2 = (uint)(*key);
		uint num3 = num2 >> 4;
		HeHashMap.CAssoc** ptr3 = (HeHashMap.CAssoc**)(num3 % (uint)(*(int*)((byte*)t + 8)) * 4 + num);
		HeHashMap.CAssoc* ptr = (HeHashMap.CAssoc*)*(int*)ptr3;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 20) == (int)num3 && (uint)(*(int*)ptr) == num2)
			{
				*(int*)ptr3 = *(int*)((byte*)ptr + 16);
				ReleaseHeAssociation(t, ptr);
				return 1;
			}
			ptr3 = (HeHashMap.CAssoc**)((byte*)ptr + 16);
			ptr = (HeHashMap.CAssoc*)*(int*)ptr3;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionHe(HeHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetHfCount(HfHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	/// <summary>
	/// Same integer-key scheme, next link + 16, hash + 20.
	/// </summary>
	internal unsafe static int RemoveHfByIntKey(HfHashMap* t, int* key)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num == 0)
		{
			return 0;
		}
		uint num2 = (uint)(*key);
		uint num3 = num2 >> 4;
		HfHashMap.CAssoc** ptr3 = (HfHashMap.CAssoc**)(num3 % (uint)(*(int*)((byte*)t + 8)) * 4 + num);
		HfHashMap.CAssoc* ptr = (HfHashMap.CAssoc*)*(int*)ptr3;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 20) == (int)num3 && (uint)(*(int*)ptr) == num2)
			{
				*(int*)ptr3 = *(int*)((byte*)ptr + 16);
				ReleaseHfAssociation(t, ptr);
				return 1;
			}
			ptr3 = (HfHashMap.CAssoc**)((byte*)ptr + 16);
			ptr = (HfHashMap.CAssoc*)*(int*)ptr3;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionHf(HfHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetHgCount(HgHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	/// <summary>
	/// Same integer-key scheme, next link + 16, hash + 20, but the unlinked node is handed to
	/// UnlinkNode.
	/// </summary>
	internal unsafe static int RemoveHgByIntKey(HgHashMap* t, int* key)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num == 0)
		{
			return 0;
		}
		uint num2 = (uint)(*key);
		uint num3 = num2 >> 4;
		HgHashMap.CAssoc** ptr3 = (HgHashMap.CAssoc**)(num3 % (uint)(*(int*)((byte*)t + 8)) * 4 + num);
		HgHashMap.CAssoc* ptr = (HgHashMap.CAssoc*)*(int*)ptr3;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 20) == (int)num3 && (uint)(*(int*)ptr) == num2)
			{
				*(int*)ptr3 = *(int*)((byte*)ptr + 16);
				UnlinkNode(t, ptr);
				return 1;
			}
			ptr3 = (HgHashMap.CAssoc**)((byte*)ptr + 16);
			ptr = (HgHashMap.CAssoc*)*(int*)ptr3;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionHg(HgHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	internal unsafe static int GetHhCount(HhHashMap* t)
	{
		return *(int*)((byte*)t + 12);
	}

	/// <summary>
	/// GUID removal with inline recycling: hash at + 40, next link at + 36, and dze is called when
	/// the count reaches zero.
	/// </summary>
	internal unsafe static int RemoveHhByGuid(HhHashMap* t, _GUID* key)
	{
		if (*(int*)((byte*)t + 4) == 0)
		{
			return 0;
		}
		uint num = fgb(key);
		HhHashMap.CAssoc** ptr2 = (HhHashMap.CAssoc**)((int)(num % (uint)(*(int*)((byte*)t + 8)) * 4) + *(int*)((byte*)t + 4));
		HhHashMap.CAssoc* ptr = (HhHashMap.CAssoc*)*(int*)ptr2;
		while (ptr != null)
		{
			if (*(int*)((byte*)ptr + 40) == (int)num)
			{
				if (key == null)
				{
					AfxThrowInvalidArgException();
				}
				if (IsEqualGUID((_GUID*)ptr, key) != 0)
				{
					HhHashMap.CAssoc* ptr3 = (HhHashMap.CAssoc*)((byte*)ptr + 36);
					*(int*)ptr2 = *(int*)ptr3;
					*(int*)ptr3 = *(int*)((byte*)t + 16);
					*(int*)((byte*)t + 16) = (int)ptr;
					*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
					if (*(int*)((byte*)t + 12) == 0)
					{
						dze(t);
					}
					return 1;
				}
			}
			ptr2 = (HhHashMap.CAssoc**)((byte*)ptr + 36);
			ptr = (HhHashMap.CAssoc*)*(int*)ptr2;
		}
		return 0;
	}

	internal unsafe static __POSITION* GetStartPositionHh(HhHashMap* t)
	{
		int num = 0;
		if (*(int*)((byte*)t + 12) != 0)
		{
			num = ~num;
		}
		return (__POSITION*)num;
	}

	/// <summary>
	/// Runs fge on the node, then pushes it on the free list: its next field (+96) takes the head
	/// at offset 16 and the head becomes the node. The count drops by one, and eeb runs when it
	/// reaches zero. The caller must already have unlinked the node, because its next field is
	/// overwritten.
	/// </summary>
	internal unsafe static void ReleaseGtAssociation(GtHashMap* t, GtHashMap.CAssoc* x)
	{
		fge(x);
		*(int*)((byte*)x + 96) = *(int*)((byte*)t + 16);
		*(int*)((byte*)t + 16) = (int)x;
		*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
		if (*(int*)((byte*)t + 12) == 0)
		{
			eeb(t);
		}
	}

	/// <summary>
	/// Same recycling steps, with ffz on the node, the next link at + 184, and eds at zero count.
	/// </summary>
	internal unsafe static void ReleaseGuAssociation(GuHashMap* t, GuHashMap.CAssoc* x)
	{
		ffz(x);
		*(int*)((byte*)x + 184) = *(int*)((byte*)t + 16);
		*(int*)((byte*)t + 16) = (int)x;
		*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
		if (*(int*)((byte*)t + 12) == 0)
		{
			eds(t);
		}
	}

	/// <summary>
	/// Same steps, with ffs, the next link at + 24, and edi at zero count.
	/// </summary>
	internal unsafe static void ReleaseGvAssociation(GvHashMap* t, GvHashMap.CAssoc* x)
	{
		ffs(x);
		*(int*)((byte*)x + 24) = *(int*)((byte*)t + 16);
		*(int*)((byte*)t + 16) = (int)x;
		*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
		if (*(int*)((byte*)t + 12) == 0)
		{
			edi(t);
		}
	}

	/// <summary>
	/// Same steps, with ffk, the next link at + 16, and ecr at zero count.
	/// </summary>
	internal unsafe static void ReleaseGxAssociation(GxHashMap* t, GxHashMap.CAssoc* x)
	{
		ffk(x);
		*(int*)((byte*)x + 16) = *(int*)((byte*)t + 16);
		*(int*)((byte*)t + 16) = (int)x;
		*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
		if (*(int*)((byte*)t + 12) == 0)
		{
			ecr(t);
		}
	}

	/// <summary>
	/// Same steps, with ffg, the next link at + 20, and eci at zero count.
	/// </summary>
	internal unsafe static void ReleaseGyAssociation(GyHashMap* t, GyHashMap.CAssoc* x)
	{
		ffg(x);
		*(int*)((byte*)x + 20) = *(int*)((byte*)t + 16);
		*(int*)((byte*)t + 16) = (int)x;
		*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
		if (*(int*)((byte*)t + 12) == 0)
		{
			eci(t);
		}
	}

	/// <summary>
	/// Same steps, with ffc, the next link at + 16, and ebz at zero count.
	/// </summary>
	internal unsafe static void ReleaseGzAssociation(GzHashMap* t, GzHashMap.CAssoc* x)
	{
		ffc(x);
		*(int*)((byte*)x + 16) = *(int*)((byte*)t + 16);
		*(int*)((byte*)t + 16) = (int)x;
		*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
		if (*(int*)((byte*)t + 12) == 0)
		{
			ebz(t);
		}
	}

	/// <summary>
	/// Same steps, with fey, the next link at + 28, and ebq at zero count.
	/// </summary>
	internal unsafe static void ReleaseHaAssociation(HaHashMap* t, HaHashMap.CAssoc* x)
	{
		fey(x);
		*(int*)((byte*)x + 28) = *(int*)((byte*)t + 16);
		*(int*)((byte*)t + 16) = (int)x;
		*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
		if (*(int*)((byte*)t + 12) == 0)
		{
			ebq(t);
		}
	}

	/// <summary>
	/// Same steps, with feu, the next link at + 52, and ebh at zero count.
	/// </summary>
	internal unsafe static void ReleaseHbAssociation(HbHashMap* t, HbHashMap.CAssoc* x)
	{
		feu(x);
		*(int*)((byte*)x + 52) = *(int*)((byte*)t + 16);
		*(int*)((byte*)t + 16) = (int)x;
		*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
		if (*(int*)((byte*)t + 12) == 0)
		{
			ebh(t);
		}
	}

	/// <summary>
	/// Same steps, with fel, the next link at + 16, and eaf at zero count.
	/// </summary>
	internal unsafe static void ReleaseHeAssociation(HeHashMap* t, HeHashMap.CAssoc* x)
	{
		fel(x);
		*(int*)((byte*)x + 16) = *(int*)((byte*)t + 16);
		*(int*)((byte*)t + 16) = (int)x;
		*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
		if (*(int*)((byte*)t + 12) == 0)
		{
			eaf(t);
		}
	}

	/// <summary>
	/// Same steps, with feh, the next link at + 16, and dzw at zero count.
	/// </summary>
	internal unsafe static void ReleaseHfAssociation(HfHashMap* t, HfHashMap.CAssoc* x)
	{
		feh(x);
		*(int*)((byte*)x + 16) = *(int*)((byte*)t + 16);
		*(int*)((byte*)t + 16) = (int)x;
		*(int*)((byte*)t + 12) = *(int*)((byte*)t + 12) + -1;
		if (*(int*)((byte*)t + 12) == 0)
		{
			dzw(t);
		}
	}
}
