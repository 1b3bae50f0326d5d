/*
 * Loads game configuration tables from text assets under DataConfigs and answers lookups on them:
 * item category ranges, item and pet icons, merge limits, usable items, item addition stats,
 * god-addition and trump experience, monster quality bands, chaw names and booth navigation
 * points. Init loads only the item categories. The other tables are loaded on demand by their
 * getters, mostly when the backing collection is still empty, so such a table is reread on the
 * next call if it loaded nothing. Icon getters build a key and turn it into a frame path through
 * GetFramePath, which reads an INI-style MyAniFile cached per eAniType in GetAni. They then load
 * the sprite under Textures/Atlas and fall back to a default sprite. The line-based parsers skip
 * comment lines and split fields on spaces, '=' or commas.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class MyGameData
{
	/// <summary>
	/// An inclusive range of item type ids, nFirst to nSecond, as read from ItemCategory.bytes.
	/// </summary>
	public struct PAIR
	{
		public int nFirst;
		public int nSecond;
	}
	/// <summary>
	/// Category name to its list of id ranges; filled once by LoadItemCategory.
	/// </summary>
	Dictionary<string, List<PAIR>> m_mapItemCategory = new Dictionary<string, List<PAIR>>();

	/// <summary>
	/// Should run once: a second call reaches Dictionary.Add with names already present, which
	/// throws.
	/// </summary>
	public void Init()
	{
		LoadItemCategory();
	}

	/// <summary>
	/// Binary layout: an int32 category count, then per category a 100-byte NUL-padded UTF-8 name,
	/// an int32 range count and that many 8-byte pairs of int32, decoded by BitConverter in the
	/// machine's byte order. A missing asset leaves the map empty.
	/// </summary>
	void LoadItemCategory()
	{
		TextAsset t = ResManager.LoadAsset<TextAsset>("DataConfigs/ItemCategory.bytes");
		if (t)
		{
			MemoryStream objMemStream = new MemoryStream(t.bytes);
			if (objMemStream != null)
			{
				byte[] bTotal = new byte[4];
				objMemStream.Read(bTotal, 0, bTotal.Length);
				int nTotal = BitConverter.ToInt32(bTotal, 0);
				for (int i = 0; i < nTotal; i++)
				{
					byte[] bCategory = new byte[256];
					// The buffer is 256 bytes but only the first 100 are filled; the rest stays
					// zero, so the decoded string always holds a NUL to cut at.
					objMemStream.Read(bCategory, 0, 100);
					string szCategory = Encoding.UTF8.GetString(bCategory);
					int index = szCategory.IndexOf("\0");
					if (index != -1)
					{
						szCategory = szCategory.Substring(0, index);
					}

					byte[] bSize = new byte[4];
					objMemStream.Read(bSize, 0, bSize.Length);
					int nSize = BitConverter.ToInt32(bSize, 0);

					List<PAIR> vec = new List<PAIR>(nSize);
					for (int j = 0; j < nSize; j++)
					{
						byte[] bPair = new byte[8];
						objMemStream.Read(bPair, 0, bPair.Length);

						PAIR pair;
						pair.nFirst = BitConverter.ToInt32(bPair, 0);
						pair.nSecond = BitConverter.ToInt32(bPair, 4);
						vec.Add(pair);
					}
					// A repeated category name throws here.
					m_mapItemCategory.Add(szCategory, vec);
				}
			}
		}
	}

	/// <summary>
	/// Returns true when idItemType falls inside any range of the named category, both ends
	/// included; an unknown category gives false. Example: with a range (100, 199), 150 and 199
	/// match while 200 does not.
	/// </summary>
	public bool IsItemCategory(string pszItemCategory, uint idItemType)
	{
		List<PAIR> vec;
		m_mapItemCategory.TryGetValue(pszItemCategory, out vec);
		if (null == vec)
			return false;

		for (int i = 0; i < vec.Count; i++)
		{
			PAIR pair = vec[i];
			if (idItemType >= pair.nFirst && idItemType <= pair.nSecond)
			{ 
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Per-type cache of parsed icon tables; GetAni adds each type on its first request.
	/// </summary>
	Dictionary<eAniType, MyAniFile> m_mapAni = new Dictionary<eAniType, MyAniFile>();
	/// <summary>
	/// Maps the type to a config file name, then parses DataConfigs/&lt;name&gt;.bytes on the first
	/// request. The result is cached even when the asset is missing, so a missing file gives an
	/// empty table for the rest of the run instead of a reload.
	/// </summary>
	MyAniFile GetAni(eAniType type)
	{
		string path = "";
		if (type == eAniType.ITEM_ANI)
		{
			path = "ItemMinIcon";
		}
		else if (type == eAniType.PET_ANI)
		{
			path = "PetFace";
		}
		else if (type == eAniType.PetTantleIcon_ANI)
		{
			path = "PetTantleIcon";
		}
		else if (type == eAniType.ITEM1_ANI)
		{
			path = "ItemMinIcon1";
		}

		MyAniFile ani;
		m_mapAni.TryGetValue(type, out ani);
		// 1 根据MyAniFile对Frame表做索引
		if (null == ani)
		{
			ani = new MyAniFile();
			TextAsset t = ResManager.LoadAsset<TextAsset>("DataConfigs/" + path + ".bytes");
			if (t)
			{
				MemoryStream objMemStream = new MemoryStream(t.bytes);
				ani.LoadIniFile(objMemStream);
			}
			m_mapAni.Add(type, ani);
			return ani;
		}
		return m_mapAni[type];
	}

	public enum eAniType
	{
		ITEM_ANI,
		PET_ANI,
		PetTantleIcon_ANI,
		ITEM1_ANI,
	}

	/// <summary>
	/// Needs an entry with at least two values. The first is converted to an int, and a non-numeric
	/// value throws FormatException. The second is a path whose text from the first '.' on becomes
	/// '.png', so 'data/ItemMinIcon/1001.tga' turns into 'data/ItemMinIcon/1001.png'. Any missing
	/// entry gives the empty string, which callers test for.
	/// </summary>
	string GetFramePath(string key, eAniType type)
	{
		// Path
		ArrayList vec = (ArrayList)(GetAni(type).hashTable[key]);
		if (null != vec)
		{
			if (vec.Count >= 2)
			{
				int nTime = System.Convert.ToInt32(((MyAniFile.IniValue)vec[0]).value);
				string pszFramePath = ((MyAniFile.IniValue)vec[1]).value;

				int nIndexPng = pszFramePath.IndexOf('.');
				if (nIndexPng != -1)
				{
					pszFramePath = pszFramePath.Substring(0, nIndexPng);
					pszFramePath += ".png";
				}
				return pszFramePath;
			}
		}
		return "";
	}

	/// <summary>
	/// Looks up 'Face&lt;type&gt;' in the PET table. bFind turns false only when a configured path
	/// fails to load; a missing entry keeps it true and leaves strFilePath empty. Both of these
	/// cases return the FaceNormal sprite.
	/// </summary>
	public Sprite GetPetSpriteEx(uint uPetType, out bool bFind,out string strFilePath)
	{
		string strKey = string.Format("Face{0}", uPetType);
		bFind = true;
		string strPath = GetFramePath(strKey, eAniType.PET_ANI);
		strFilePath = strPath;
		if (strPath == "")
		{
			strPath = string.Format("Textures/Atlas/{0}", "data/PetFace/128/FaceNormal.png");
			return ResManager.LoadAssetMulti<Sprite>(strPath);
		}

		strPath = string.Format("Textures/Atlas/{0}", strPath);
		Sprite ip = ResManager.LoadAssetMulti<Sprite>(strPath);
		if (ip != null)
			return ip;
		
		bFind = false;
		strPath = string.Format("Textures/Atlas/{0}", "data/PetFace/128/FaceNormal.png");
		return ResManager.LoadAssetMulti<Sprite>(strPath);
	}

	/// <summary>
	/// Unlike GetPetSpriteEx, a missing table entry returns null; only a failed load falls back.
	/// </summary>
	public Sprite GetPetSprite(uint uPetType)
	{
		string strKey = string.Format("Face{0}", uPetType);
		string strPath = GetFramePath(strKey, eAniType.PET_ANI);
		if (strPath == "")
		{
			return null;
		}

		strPath = string.Format("Textures/Atlas/{0}", strPath);
		Sprite ip = ResManager.LoadAssetMulti<Sprite>(strPath);
		if (ip != null)
		{
			return ip;
		}
		else
		{
			// Retry: if the character just before the first '.' is a digit from 1 to 9, it is
			// replaced by 0 and the load is tried again, so '.../Face1013.png' is retried as
			// '.../Face1010.png'. A non-digit makes Convert throw, which is caught and leaves the
			// retry off; '0' also skips it.
			bool bCanChangeFile = false;
			int nIndexPng = strPath.IndexOf('.');
			if (nIndexPng != -1)
			{
				string szSub = strPath.Substring(nIndexPng - 1, 1);
				int nCtrlIndex = -1;
				try
				{
					nCtrlIndex = System.Convert.ToInt32(szSub);
				}
				catch (System.Exception)
				{
					bCanChangeFile = false;
				}
				if (nCtrlIndex > 0)
				{
					bCanChangeFile = true;
					nCtrlIndex = 0;

					string szFilePathBefore = strPath.Substring(0, nIndexPng - 1);
					string szFilePathOrigin = strPath.Substring(nIndexPng);
					strPath = szFilePathBefore + nCtrlIndex.ToString() + szFilePathOrigin;
				}

				if (bCanChangeFile)
				{
					ip = ResManager.LoadAssetMulti<Sprite>(strPath);
					if (ip != null)
					{
						return ip;
					}
				}
			}
		}

		// Reached when both loads fail or no retry applies.
		strPath = string.Format("Textures/Atlas/{0}", "data/PetFace/128/FaceNormal.png");
		return ResManager.LoadAssetMulti<Sprite>(strPath);
	}

	/// <summary>
	/// Tries the ITEM table, then ITEM1, under key 'Item&lt;type&gt;'. bFind is false only when a
	/// configured path fails to load. strFilePath holds whichever table's path was found, or empty.
	/// </summary>
	public Sprite GetItemSpriteEx(uint uItemType,out bool bFind, out string strFilePath)
	{
		string strKey = string.Format("Item{0}", uItemType);
		string strPath = GetFramePath(strKey, eAniType.ITEM_ANI);
		bFind = true;
		strFilePath = strPath;
		if (strPath == "")
		{
			strPath = GetFramePath(strKey, eAniType.ITEM1_ANI);
			strFilePath = strPath;
			if (strPath == "")
			{
				return GetItemDefault();
			}
		}

		strPath = string.Format("Textures/Atlas/{0}", strPath);
		Sprite sp = ResManager.LoadAssetMulti<Sprite>(strPath);
		if (sp != null)
		{
			return sp;
		}
		else
		{
			bFind = false;
			return GetItemDefault();
		}
	}

	/// <summary>
	/// Consults only the ITEM table and returns the default sprite on any miss.
	/// </summary>
	public Sprite GetItemSprite(uint uItemType)
	{
		string strKey = string.Format("Item{0}", uItemType);
		string strPath = GetFramePath(strKey, eAniType.ITEM_ANI);
		if (strPath == "")
		{
			return GetItemDefault();
		}

		strPath = string.Format("Textures/Atlas/{0}", strPath);
		Sprite sp = ResManager.LoadAssetMulti<Sprite>(strPath);
		if (sp != null)
		{
			return sp;
		}
		else
		{
			return GetItemDefault();
		}
	}

	/// <summary>
	/// Without an 'ItemDefault' entry the requested path is the bare 'Textures/Atlas/' prefix.
	/// </summary>
	public Sprite GetItemDefault()
	{
		string strKey = "ItemDefault";
		string strPath = GetFramePath(strKey, eAniType.ITEM_ANI);
		strPath = string.Format("Textures/Atlas/{0}", strPath);
		return ResManager.LoadAssetMulti<Sprite>(strPath);
	}

	public struct MERGE_PET_INFO
	{
		public uint idType;
		public int nMaxTimes;
	};

	List<MERGE_PET_INFO> m_objMergePetInfo = new List<MERGE_PET_INFO>();
	/// <summary>
	/// Parses 'id maxTimes' lines split on single spaces. Lines starting with a comma or '//' are
	/// skipped and extra fields are ignored. A non-numeric field throws, since nothing here catches
	/// it.
	/// </summary>
	private void CreateMergeInfo()
	{
		m_objMergePetInfo.Clear();

		TextAsset t = ResManager.LoadAsset<TextAsset>("DataConfigs/MergeInfo.bytes");
		if (t)
		{
			MemoryStream objMemStream = new MemoryStream(t.bytes);
			if (objMemStream != null)
			{
				StreamReader sr = new StreamReader(objMemStream);
				while (!sr.EndOfStream)
				{
					string strline = sr.ReadLine();
					if (strline.Length > 0 && strline[0] != ',')
					{
						if (strline[0] != '/' || strline[1] != '/')
						{
							string[] infos = strline.Split(' ');
							if (infos.Length >= 2)
							{
								MERGE_PET_INFO info = new MERGE_PET_INFO();
								info.idType = System.Convert.ToUInt32(infos[0]);
								info.nMaxTimes = System.Convert.ToInt32(infos[1]);
								m_objMergePetInfo.Add(info);
							}
						}
					}
				}
				sr.Close();
				objMemStream.Close();
			}
		}
	}

	/// <summary>
	/// Normalises idType before searching. The thousands digit becomes innate, with 9 mapped to 1
	/// and 6 to 8 reduced by 4. The key is the last three digits with the units dropped, plus
	/// 1070000 and innate * 1000. Example: 3107351 gives innate 7, then 3, and 351 becomes 350, so
	/// the key is 1073350. No match returns 1500.
	/// </summary>
	public int GetMergeInfo(uint idType)
	{
		if (m_objMergePetInfo.Count <= 0)
		{
			CreateMergeInfo();
		}

		uint innate = (idType/1000)%10;
		if (innate > 5)
		{
			if (9 == innate)
			{
				innate = 1;
			}
			else
			{
				innate = innate-4;
			}
		}
		uint nValue = (idType % 1000) / 10 * 10 + 1070000 + innate * 1000;
		for (int i = 0; i < m_objMergePetInfo.Count; i++)
		{
			MERGE_PET_INFO ift = m_objMergePetInfo[i];
			if (ift.idType == nValue)
			{
				return ift.nMaxTimes;
			}
		}

		return 1500;
	}

	private List<uint> m_ItemList = new List<uint>();
	/// <summary>
	/// Reads one item id per trimmed line, skipping comma and '//' lines; zero ids are dropped and
	/// unparsable lines are logged and skipped.
	/// </summary>
	private void LoadUseItemCategory()
	{
		m_ItemList.Clear();

		TextAsset t = ResManager.LoadAsset<TextAsset>("DataConfigs/UseItem.bytes");
		if (t)
		{
			MemoryStream objMemStream = new MemoryStream(t.bytes);
			if (objMemStream != null)
			{
				StreamReader sr = new StreamReader(objMemStream);
				while (!sr.EndOfStream)
				{
					string strline = sr.ReadLine();
					if (strline.Length > 0 && strline[0] != ',')
					{
						if (strline[0] != '/' || strline[1] != '/')
						{
							string szItemType = strline.Trim();
							try
							{
								uint idItem = System.Convert.ToUInt32(szItemType);
								if (idItem > 0)
								{
									m_ItemList.Add(idItem);
								}
							}
							catch (System.Exception e)
							{
								LogModule.Warn("MyGameData LoadUseItemCategory Convert.ToInt32 msg.infos[0] Except:{0}", e.ToString());
							}
						}
					}
				}
				sr.Close();
				objMemStream.Close();
			}
		}
	}

	/// <summary>
	/// Linear search; if the file yielded no ids, every call rereads it.
	/// </summary>
	public bool IsUseItem(uint uIdType)
	{
		if (m_ItemList.Count <= 0)
		{
			LoadUseItemCategory();
		}

		for (int i = 0; i < m_ItemList.Count; i++)
		{ 
			if (uIdType == m_ItemList[i])
			{
				return true;
			}
		}
		return false;
	}

	public struct ItemAdditionInfo
	{
		public int nLife;
		public int nAttackMax;
		public int nAttackMin;
		public int nDefense;
		public int nMAttackMax;
		public int nMAttackMin;
		public int nMDef;
		public int nDexterity;
		public int nDodge;
		public int nTrumpEffect;
	};

	/// <summary>
	/// The key packs the item type into the high 32 bits, the god field shifted left by 16 and the
	/// addition level into the low bits.
	/// </summary>
	Dictionary<long, ItemAdditionInfo> m_mapItemAdditional = new Dictionary<long, ItemAdditionInfo>(); 
	/// <summary>
	/// Lines starting with ';' are skipped. A record needs at least 13 space-separated integers:
	/// type, god field, addition, then ten stats. The map is not cleared first and Add throws on a
	/// repeated key, so this should run once; GetItemAdditionInfo calls it only while the map is
	/// empty.
	/// </summary>
	public void CreateAdditionalInfo()
	{
		TextAsset t = ResManager.LoadAsset<TextAsset>("DataConfigs/ItemAddition.bytes");
		if (t)
		{
			MemoryStream objMemStream = new MemoryStream(t.bytes);
			if (objMemStream != null)
			{
				StreamReader sr = new StreamReader(objMemStream);
				while (!sr.EndOfStream)
				{
					string strline = sr.ReadLine();
					if (strline.Length > 0 && strline[0] != ';')
					{
						string[] infos = strline.Split(' ');
						if (infos.Length >= 13)
						{
							int nItemType = System.Convert.ToInt32(infos[0]);
							int nGodAddition = System.Convert.ToInt32(infos[1]);
							int nAddition = System.Convert.ToInt32(infos[2]);

							ItemAdditionInfo ai = new ItemAdditionInfo();
							ai.nLife = System.Convert.ToInt32(infos[3]);
							ai.nAttackMax = System.Convert.ToInt32(infos[4]);
							ai.nAttackMin = System.Convert.ToInt32(infos[5]);
							ai.nDefense = System.Convert.ToInt32(infos[6]);
							ai.nMAttackMax = System.Convert.ToInt32(infos[7]);
							ai.nMAttackMin = System.Convert.ToInt32(infos[8]);
							ai.nMDef = System.Convert.ToInt32(infos[9]);
							ai.nDexterity = System.Convert.ToInt32(infos[10]);
							ai.nDodge = System.Convert.ToInt32(infos[11]);
							ai.nTrumpEffect = System.Convert.ToInt32(infos[_MAX_ADDITION]);

							long nValue = nItemType;
							// Example: type 410120, god field 1, addition 5 gives (410120 << 32) +
							// 65536 + 5.
							nValue = (nValue << 32) + (nGodAddition << 16) + nAddition;
							m_mapItemAdditional.Add(nValue, ai);
						}
					}
				}
				sr.Close();
				objMemStream.Close();
			}
		}
	}

	/// <summary>
	/// Twelve levels: the size of the progress and experience tables, and also the column index of
	/// nTrumpEffect.
	/// </summary>
	private const int _MAX_ADDITION = 12;
	/// <summary>
	/// Rounds idType down to a multiple of ten, then builds the key. With a positive nGodAddition
	/// the middle field is 1 and the low field is the god level; otherwise they are 0 and the
	/// normal addition. Example: idType 410123 with nGodAddition 3 looks up (410120 &lt;&lt; 32) +
	/// 65536 + 3.
	/// </summary>
	public bool GetItemAdditionInfo(uint idType, int nGodAddition, int nAddition, out ItemAdditionInfo infoAdditional)
	{
		if (m_mapItemAdditional.Count <= 0)
		{
			CreateAdditionalInfo();
		}

		idType = (idType / 10) * 10;
		bool bIsGod = (nGodAddition > 0);
		int nTemp = 0;
		if (bIsGod)
		{
			nTemp = nGodAddition;
		}
		else
		{
			nTemp = nAddition;
		}
		int nIsGod = System.Convert.ToInt32(bIsGod);
		long nIndex = idType;

		long nValue = (nIndex << 32) + (nIsGod << 16) + nTemp;
		
		infoAdditional = new ItemAdditionInfo();
		ItemAdditionInfo ai;
		if (m_mapItemAdditional.TryGetValue(nValue, out ai))
		{
			infoAdditional = ai;
			// For a god item, the ordinary row for nAddition is added on top. Nine stats are
			// summed, while nTrumpEffect keeps the god row's value. A missing ordinary row leaves
			// the god row unchanged.
			if (bIsGod)
			{
				nValue = (nIndex << 32) + nAddition;
				if (m_mapItemAdditional.TryGetValue(nValue, out ai))
				{
					infoAdditional.nAttackMax += ai.nAttackMax;
					infoAdditional.nAttackMin += ai.nAttackMin;
					infoAdditional.nDefense += ai.nDefense;
					infoAdditional.nDexterity += ai.nDexterity;
					infoAdditional.nDodge += ai.nDodge;
					infoAdditional.nLife += ai.nLife;
					infoAdditional.nMAttackMax += ai.nMAttackMax;
					infoAdditional.nMAttackMin += ai.nMAttackMin;
					infoAdditional.nMDef += ai.nMDef;
				}
			}

			return true;
		}
		// infoAdditional is left all zeros here.
		return false;
	}

	/// <summary>
	/// Codes 10, 20, 30, 50, 60 and 70 use fixed string ids; any other code is offset by 1000000,
	/// so 40 requests 1000040.
	/// </summary>
	public static string GetProfessionalName(uint uProfession)
	{
		if (uProfession == 10)
		{
			return ND.GET_STR(30214);
		}
		else if (uProfession == 20)
		{
			return ND.GET_STR(30215);
		}
		else if (uProfession == 30)
		{
			return ND.GET_STR(30216);
		}
		else if (uProfession == 50)
		{
			return ND.GET_STR(30217);
		}
		else if (uProfession == 60)
		{
			return ND.GET_STR(30218);
		}
		else if (uProfession == 70)
		{
			return ND.GET_STR(30219);
		}
		return ND.GET_STR(1000000 + uProfession);
	}

	List<uint> m_uiGodAdditionMaxProgress = new List<uint>();
	List<uint> m_uiGodAdditionAddProgressEveryTime = new List<uint>();
	/// <summary>
	/// Set to 20 and 6000 only when CreateGodMaxProgressInfo runs, so they read 0 before the first
	/// GetGodAdditionMaxProgress call.
	/// </summary>
	public uint m_uiGodThirdGemAddProgressEveryTime;
	public uint m_uiGodThirdGemMaxProgress;
	/// <summary>
	/// Seeds twelve levels with a maximum of 10000 and a step of 20. Only the step values are then
	/// overwritten, from the GodAdditionExp entry of GodAdditionExp.bytes. Values past the twelfth
	/// are ignored, and a shorter list keeps the defaults.
	/// </summary>
	void CreateGodMaxProgressInfo()
	{
		m_uiGodThirdGemAddProgressEveryTime = 20;
		m_uiGodThirdGemMaxProgress = 6000;
		for (int i = 0; i < _MAX_ADDITION; i++)
		{
			m_uiGodAdditionMaxProgress.Add(10000);
			m_uiGodAdditionAddProgressEveryTime.Add(20);
		}

		MyAniFile ani = new MyAniFile();
		TextAsset t = ResManager.LoadAsset<TextAsset>("DataConfigs/GodAdditionExp.bytes");
		if (t)
		{
			MemoryStream objMemStream = new MemoryStream(t.bytes);
			ani.LoadIniFile(objMemStream);
			objMemStream.Close();
		}

		ArrayList vec = (ArrayList)ani.hashTable["GodAdditionExp"];
		if (null != vec)
		{
			for (int i = 0; i < vec.Count && i < _MAX_ADDITION; i++)
			{
				MyAniFile.IniValue iv = (MyAniFile.IniValue)vec[i];
				m_uiGodAdditionAddProgressEveryTime[i] = System.Convert.ToUInt32(iv.value);
			}
		}
	}

	/// <summary>
	/// After loading, levels 0 to 11 return 10000 and 12 or more return 0.
	/// </summary>
	public uint GetGodAdditionMaxProgress(int uiGodAddition)
	{
		if (m_uiGodAdditionMaxProgress.Count <= 0)
		{
			CreateGodMaxProgressInfo();
		}

		if (uiGodAddition >= m_uiGodAdditionMaxProgress.Count)
		{
			return 0;
		}

		return m_uiGodAdditionMaxProgress[uiGodAddition];
	}

	List<uint> m_uiIncrHurtTrumpAdditionExp = new List<uint>();
	List<uint> m_uiDecrHurtTrumpAdditionExp = new List<uint>();
	List<uint> m_uiAddBattleTrumpAdditionExp = new List<uint>();
	/// <summary>
	/// Reads three twelve-entry tables from the same file as CreateGodMaxProgressInfo; each stays 0
	/// where its key is missing or short.
	/// </summary>
	void CreateTrumpAdditionExp()
	{
		for (int i = 0; i < _MAX_ADDITION; i++)
		{
			m_uiIncrHurtTrumpAdditionExp.Add(0);
			m_uiDecrHurtTrumpAdditionExp.Add(0);
			m_uiAddBattleTrumpAdditionExp.Add(0);
		}

		MyAniFile ani = new MyAniFile();
		TextAsset t = ResManager.LoadAsset<TextAsset>("DataConfigs/GodAdditionExp.bytes");
		if (t)
		{
			MemoryStream objMemStream = new MemoryStream(t.bytes);
			ani.LoadIniFile(objMemStream);
			objMemStream.Close();
		}

		ArrayList vec = (ArrayList)ani.hashTable["IncrHurtTrumpAdditionExp"];
		if (null != vec)
		{
			for (int i = 0; i < vec.Count && i < _MAX_ADDITION; i++)
			{
				MyAniFile.IniValue iv = (MyAniFile.IniValue)vec[i];
				m_uiIncrHurtTrumpAdditionExp[i] = System.Convert.ToUInt32(iv.value);
			}
		}

		vec = (ArrayList)ani.hashTable["DecrHurtTrumpAdditionExp"];
		if (null != vec)
		{
			for (int i = 0; i < vec.Count && i < _MAX_ADDITION; i++)
			{
				MyAniFile.IniValue iv = (MyAniFile.IniValue)vec[i];
				m_uiDecrHurtTrumpAdditionExp[i] = System.Convert.ToUInt32(iv.value);
			}
		}

		vec = (ArrayList)ani.hashTable["AddBattleTrumpAdditionExp"];
		if (null != vec)
		{
			for (int i = 0; i < vec.Count && i < _MAX_ADDITION; i++)
			{
				MyAniFile.IniValue iv = (MyAniFile.IniValue)vec[i];
				m_uiAddBattleTrumpAdditionExp[i] = System.Convert.ToUInt32(iv.value);
			}
		}
	}

	/// <summary>
	/// Levels outside 0 to 11 return 0 before any load; a sort other than the three trump sorts
	/// also gives 0.
	/// </summary>
	public uint GetTrumpLevExp(eItemSort nSort, int nLev)
	{
		if (nLev < 0 || nLev >= _MAX_ADDITION)
		{
			return 0;
		}

		if (m_uiIncrHurtTrumpAdditionExp.Count <= 0 || 
			m_uiDecrHurtTrumpAdditionExp.Count <= 0 ||
			m_uiAddBattleTrumpAdditionExp.Count <= 0)
		{
			CreateTrumpAdditionExp();
		}

		uint uiLev = 0;
		if (eItemSort.ITEMSORT_TRUMP_INCR_HURT == nSort)
		{
			uiLev = m_uiIncrHurtTrumpAdditionExp[nLev];
		}
		else if (eItemSort.ITEMSORT_TRUMP_DECR_HURT == nSort)
		{
			uiLev = m_uiDecrHurtTrumpAdditionExp[nLev];
		}
		else if (eItemSort.ITEMSORT_TRUMP_ADD_BATTLE == nSort)
		{
			uiLev = m_uiAddBattleTrumpAdditionExp[nLev];
		}
		else
		{
			uiLev = 0;
		}
		return uiLev;
	}

	/// <summary>
	/// A named level band from grade.bytes, nMin inclusive and nMax exclusive.
	/// </summary>
	private struct MonsterQuality
	{
		public string szQualityLev;
		public int nMin;
		public int nMax;
	};
	List<MonsterQuality> m_vecMonsterQuality = new List<MonsterQuality>();
	/// <summary>
	/// Lines take the form 'name=min,max' in GB2312 text. Comma and '//' lines are skipped, and a
	/// line whose numbers fail to parse is logged and left out.
	/// </summary>
	void CreateMonsterQuality()
	{
		TextAsset t = ResManager.LoadAsset<TextAsset>("DataConfigs/grade.bytes");
		if (t)
		{
			MemoryStream objMemStream = new MemoryStream(t.bytes);
			if (objMemStream != null)
			{
				StreamReader sr = new StreamReader(objMemStream, Encoding.GetEncoding("gb2312"));
				while (!sr.EndOfStream)
				{
					string strline = sr.ReadLine();
					if (strline.Length > 0 && strline[0] != ',')
					{
						if (strline[0] != '/' || strline[1] != '/')
						{
							string[] infos = strline.Split('=');
							if (infos.Length >= 2)
							{
								string[] msg = infos[1].Split(',');
								if (msg.Length >= 2)
								{
									MonsterQuality d = new MonsterQuality();
									d.szQualityLev = infos[0].Trim();
									try
									{
										d.nMin = System.Convert.ToInt32(msg[0]);
										d.nMax = System.Convert.ToInt32(msg[1]);
										m_vecMonsterQuality.Add(d);
									}
									catch (System.Exception e)
									{
										LogModule.Warn("CreateMonsterQuality Except:{0}, StackTrace:{1}", e.ToString(), e.StackTrace);
									}
								}
							}
						}
					}
				}
				sr.Close();
				objMemStream.Close();
			}
		}
	}

	/// <summary>
	/// The first band in file order that holds nLev wins. Example: with 'A=10,20', 10 and 19 give
	/// 'A' while 20 does not. No match returns an empty string.
	/// </summary>
	public string GetMonsterQuality(int nLev)
	{
		if (m_vecMonsterQuality.Count <= 0)
		{
			CreateMonsterQuality();
		}

		for (int i = 0; i < m_vecMonsterQuality.Count; i++)
		{
			MonsterQuality d = m_vecMonsterQuality[i];
			if (nLev >= d.nMin && nLev < d.nMax)
			{
				return m_vecMonsterQuality[i].szQualityLev;
			}
		}

		return string.Empty;
	}

	/// <summary>
	/// Looks up 'Tantle&lt;type&gt;'. A missing entry returns null with bFind true; a failed load
	/// sets bFind false and returns the fixed ItemMinIcon fallback.
	/// </summary>
	public Sprite GetPetTantleIcon(uint uItemType, out bool bFind,out string strFilePath)
	{
		string strKey = string.Format("Tantle{0}", uItemType);
		string strPath = GetFramePath(strKey, eAniType.PetTantleIcon_ANI);
		bFind=true;
		strFilePath=strPath;
		if (strPath == "")
		{
			return null;
		}

		strPath = string.Format("Textures/Atlas/{0}", strPath);
		Sprite sp =  ResManager.LoadAssetMulti<Sprite>(strPath);
		if (sp != null)
		{
			return sp;
		}
		bFind=false;
		strPath = string.Format("Textures/Atlas/{0}", "data/ItemMinIcon/99999999.png");
		return ResManager.LoadAssetMulti<Sprite>(strPath);
	}

	/// <summary>
	/// Only nChawRank and strName are filled by CreateChawDetailInfo.
	/// </summary>
	public struct CHAW_DETAIL_INFO
	{
		public int nChawRank;
		public string strName;
		public string strNameEffect;
		public string strPicEffect;
		public string strEffect;
		public string strEffect1;			//新特效
		public string strNameIcon;
		public string strNameIconEffect;
		public int nBattlePower;
		public string strStatusIconTitle;
		public string strNewStrPic;
	};

	List<CHAW_DETAIL_INFO> m_objChawDetailInfoset = new List<CHAW_DETAIL_INFO>();

	/// <summary>
	/// Reads GB2312 lines, trimmed and split on single spaces, skipping ';' and '//' lines. A
	/// record needs at least 11 fields, though only the rank and name are kept.
	/// </summary>
	private void CreateChawDetailInfo()
	{
		TextAsset t = ResManager.LoadAsset<TextAsset>("DataConfigs/ChawDetail.bytes");
		if (t)
		{
			MemoryStream objMemStream = new MemoryStream(t.bytes);
			if (objMemStream != null)
			{
				StreamReader sr = new StreamReader(objMemStream, Encoding.GetEncoding("gb2312"));
				while (!sr.EndOfStream)
				{
					string strline = sr.ReadLine();
					if (strline.Length > 0 && strline[0] != ';')
					{
						if (strline[0] != '/' || strline[1] != '/')
						{
							strline = strline.Trim();
							string[] infos = strline.Split(' ');
							if (infos.Length >= 11)
							{
								CHAW_DETAIL_INFO d = new CHAW_DETAIL_INFO();
								d.nChawRank = System.Convert.ToInt32(infos[0]);
								d.strName = System.Convert.ToString(infos[1]);
								m_objChawDetailInfoset.Add(d);
							}
						}
					}
				}
				sr.Close();
				objMemStream.Close();
			}
		}
	}

	/// <summary>
	/// Rank 0 returns empty without loading; otherwise the first entry with that rank supplies the
	/// name.
	/// </summary>
	public string GetChawName(uint ChawRank)
	{
		if (ChawRank <= 0)
		{
			return "";
		}
		else
		{
			if (m_objChawDetailInfoset.Count <= 0)
			{
				CreateChawDetailInfo();
			}

			for (int i = 0; i < m_objChawDetailInfoset.Count; i++)
			{
				if (m_objChawDetailInfoset[i].nChawRank == ChawRank)
				{
					return m_objChawDetailInfoset[i].strName;
				}

			}
		}

		return "";
	}

	/// <summary>
	/// One market booth: its key name, index, NPC id and map position.
	/// </summary>
	public class BoothNavigateInfo
	{
		public int nIndex;
		public int dwNpcID;
		public int nXPos;
		public int nYPos;
		public string strName;
	}
	Dictionary<int, BoothNavigateInfo> m_mapMarketNavigate = new Dictionary<int, BoothNavigateInfo>(); 
	/// <summary>
	/// Each key of markettargets.bytes becomes a record named by the key, whose first three values
	/// are the index, the NPC id and 'x,y'. Records are stored by NPC id, so a later key with the
	/// same id replaces an earlier one. Keys with fewer values or a position without a comma are
	/// dropped.
	/// </summary>
	void CreateBoothNavigate()
	{
		MyAniFile ani = new MyAniFile();
		TextAsset t = ResManager.LoadAsset<TextAsset>("DataConfigs/markettargets.bytes");
		if(t)
		{
			MemoryStream objMemStream = new MemoryStream(t.bytes);
			ani.LoadIniFile(objMemStream);
			objMemStream.Close();
		}

		// Hashtable enumeration order is unspecified, so which duplicate NPC id ends up stored is
		// not fixed.
		foreach(DictionaryEntry entry in ani.hashTable)
		{
			BoothNavigateInfo info = new BoothNavigateInfo();
			info.strName=entry.Key.ToString();
			ArrayList vec = (ArrayList)entry.Value;
			if(null != vec && vec.Count>=3)
			{
				MyAniFile.IniValue iv = (MyAniFile.IniValue)vec[0];
				MyAniFile.IniValue iv1 = (MyAniFile.IniValue)vec[1];
				MyAniFile.IniValue iv2 = (MyAniFile.IniValue)vec[2];
				info.nIndex = System.Convert.ToInt32(iv.value);
				info.dwNpcID = System.Convert.ToInt32(iv1.value);
				string[] pos = iv2.value.Split(',');
				if (pos.Length >= 2)
				{
					info.nXPos = System.Convert.ToInt32(pos[0]);
					info.nYPos = System.Convert.ToInt32(pos[1]);
					m_mapMarketNavigate[info.dwNpcID] = info;	
				}
			}
		}
	}

	public BoothNavigateInfo GetBoothNavigateInfo(int dwNpcID)
	{
		if (m_mapMarketNavigate.Count <= 0)
		{
			CreateBoothNavigate();
		}
	
		BoothNavigateInfo info;
		if (m_mapMarketNavigate.TryGetValue(dwNpcID, out info))
		{
			return info;
		}
		
		return null;
	}
		
	/// <summary>
	/// Linear scan over the map; if several records share nIndex, the one returned depends on
	/// dictionary enumeration order.
	/// </summary>
	public BoothNavigateInfo GetBoothNavigateInfoByIndex(int nIndex)
	{
		if (m_mapMarketNavigate.Count <= 0)
		{
			CreateBoothNavigate();
		}
			
		foreach (KeyValuePair<int, BoothNavigateInfo> d in m_mapMarketNavigate)
		{
			if (d.Value.nIndex == nIndex)
			{
				return d.Value;
			}
		}
		
		return null;
	}
	
}
