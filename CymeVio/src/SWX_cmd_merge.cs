/*
 * Loads a binary analysis result file into memory: a fixed file header, then a run of record
 * blocks, each made of a "RCHD" header and a body whose class depends on the record type.
 * ResultFileInfo.Read drives the loop and keeps each successfully read record in `records`. Bodies
 * read later look back into that list: output data needs its ID list and output set to have been
 * read first. The header sets the static `IsDouble` flag, which decides whether every later
 * floating value takes 4 or 8 bytes. Node and element ID lists are checked against the ID sets
 * given to the constructor, and any mismatch stops the load with a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using GTS2D_adp;
namespace CymeVio
{
	/// <summary>
	/// Carries a message for the user; IdListBlock.Check throws it, and ResultFileInfo.Read catches
	/// it, shows the message and returns false.
	/// </summary>
	internal class ResultFileInfoException : Exception
	{

		public ResultFileInfoException()
		{
		}

		public ResultFileInfoException(string message)
			: base(message)
		{
		}
	}
}
namespace CymeVio
{
	/// <summary>
	/// 結果出力ファイルの情報を持つクラスです。
	/// </summary>
	internal class ResultFileInfo
	{

		/// <summary>
		/// このリザルトファイルの構造とデータベースの構造の整合性をチェックするために使用します。
		/// </summary>
		private HashSet<uint> setNodeID;
		/// <summary>
		/// このリザルトファイルの構造とデータベースの構造の整合性をチェックするために使用します。
		/// </summary>
		private HashSet<uint> setElemID;

		/// <summary>
		/// 節点番号の集合を取得します。
		/// </summary>
		public HashSet<uint> SetNodeID
		{
			get
			{
				return setNodeID;
			}
		}
		/// <summary>
		/// 要素番号の集合を取得します。
		/// </summary>
		public HashSet<uint> SetElemID
		{
			get
			{
				return setElemID;
			}
		}

		// リザルトファイルの情報を持ちます。
		public FileHeaderBlock fileHeaderBlock = new FileHeaderBlock();
		/// <summary>
		/// Holds only records whose Read and Check succeeded, in file order; the FindRecord
		/// overloads search this list.
		/// </summary>
		public List<RecordBlock> records = new List<RecordBlock>();

		/// <summary>
		/// The two sets are stored as given, not copied, and are only read by IdListBlock.Check to
		/// test that every listed ID exists in them.
		/// </summary>
		public ResultFileInfo(HashSet<uint> setNodeID, HashSet<uint> setElemID)
		{
			this.setNodeID = setNodeID;
			this.setElemID = setElemID;
		}

		/// <summary>
		/// Returns true when the end of the stream is reached or when an unsupported record type
		/// appears, and false on a bad header, a failed record or any other exception. A header
		/// that fails its check returns false without a message, while the other failures show one.
		/// </summary>
		public bool Read(string file)
		{
			FileStream fs = null;

			try
			{
				fs = new FileStream(file, FileMode.Open);

				if (!fileHeaderBlock.Read(fs))
				{
					return false;
				}

				// The block is added to `records` only after its Read succeeds, so bodies that
				// call FindRecord while reading see only earlier, valid records.
				RecordBlock recordBlock = new RecordBlock(this);
				while (fs.Position < fs.Length) // 終端に達していなければ
				{
					if (!recordBlock.Read(fs))
					{
						MessageBox.Show(TM._LS("IDS_SWX_RESULT_FILE_ERROR"), DBAdapter.GetProductName());
						return false;
					}
					records.Add(recordBlock);

					// A fresh instance is needed each time because `records` keeps a reference to
					// the previous one.
					recordBlock = new RecordBlock(this);
				}
			}
			catch (NotImplementedException)
			{	// 未対応のレコードが現れたら、そこまでの読み込み結果で終了する
				// Reached when GetRecordBodyBlock meets an unknown type; its header has already
				// been consumed, and everything read before it is kept as the result.
				return true;
			}
			catch (ResultFileInfoException e)
			{
				// 警告を表示して終了する。
				System.Windows.Forms.MessageBox.Show(e.Message, DBAdapter.GetProductName());
				return false;
			}
			catch (Exception)
			{	// ミスったらこのエラー
				MessageBox.Show(TM._LS("IDS_SWX_RESULT_FILE_ERROR"), DBAdapter.GetProductName());
				return false;
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
			// Reached only when the loop ends with the position equal to the length, so a file
			// that holds just a header yields an empty `records`.
			return true;
		}

		/// <summary>
		/// Searches forward and returns the first record whose header type and body ID both match,
		/// or null.
		/// </summary>
		public RecordBlock FindRecord(int nRecordType, int nID)
		{
			foreach (RecordBlock record in records)
			{
				if (record.header.nRecordType != nRecordType)
					continue;
				if (record.body.GetID() != nID)
					continue;
				return record;
			}
			return null;
		}
		/// <summary>
		/// Searches backward, so when several bodies share a type and ID the latest one wins. The
		/// type test is an exact runtime type match, so subclasses are not found.
		/// </summary>
		public RecordBlock FindRecord(Type typeOfRecordBody, int nID)
		{
			for (int i = records.Count - 1; 0 <= i; i--)
			{
				RecordBlock record = records[i];
				if (record.body.GetType() != typeOfRecordBody)
					continue;
				if (record.body.GetID() != nID)
					continue;
				return record;
			}
			return null;
		}
		/// <summary>
		/// Returns every record with the given header type in file order; the result is an empty
		/// array when none match.
		/// </summary>
		public RecordBlock[] FindRecord(int nRecordType)
		{
			List<RecordBlock> list = new List<RecordBlock>();
			foreach (RecordBlock record in records)
			{
				if (record.header.nRecordType != nRecordType)
					continue;
				list.Add(record);
			}
			return list.ToArray();
		}
		public RecordBlock[] FindRecord(Type typeOfRecordBody)
		{
			List<RecordBlock> list = new List<RecordBlock>();
			foreach (RecordBlock record in records)
			{
				if (record.body.GetType() != typeOfRecordBody)
					continue;
				list.Add(record);
			}
			return list.ToArray();
		}

	}

	/// <summary>
	/// リザルトファイルの各ブロックの基底クラスです。
	/// </summary>
	internal abstract class DataBlock
	{
		/// <summary>
		/// 浮動小数を倍精度で読むかどうか。ファイルヘッダーの読み込みで決まります。
		/// </summary>
		protected static bool IsDouble = true;

		/// <summary>
		/// Each implementation reads its block at the current stream position and returns the
		/// result of Check.
		/// </summary>
		public abstract bool Read(FileStream fs);
		public abstract bool Check();
	}

	/// <summary>
	///このクラスは ResultFileInfo に使用されます．
	///REC_FILEHEADER (File Header Data) データ
	///</summary>
	internal class FileHeaderBlock : DataBlock
	{
		public int nFileVersion;		/* file version no. */
		public byte[] aFileInfo;		/* "DPBF" etc., 4 charactors */
		public int nAnalysisType;		/* analysis type */
		public int nUnitOfLength;		/* unit of length */
		public int nUnitOfForce;		/* unit of force */
		public int nUnitOfTemperature;	/* unit of temperature */
		public int nUnitOfTime;			/* unit of time */
		public int[] aWorspaceForSolver = new int[100];	/* to be used in solver */
		public int nFileFormat;			/* FLT_4_BYTE, FLT_8_BYTE */

		/// <summary>
		/// Reads 432 bytes in total: seven 4-byte fields including the 4 info bytes, 100 ints of
		/// solver workspace, then the format int.
		/// </summary>
		public override bool Read(FileStream fs)
		{
			// The reader is never disposed, because disposing a BinaryReader closes the underlying
			// stream that later blocks still read from. It reads integers as little-endian.
			BinaryReader reader = new BinaryReader(fs);

			nFileVersion = reader.ReadInt32();
			aFileInfo = reader.ReadBytes(4);
			nAnalysisType = reader.ReadInt32();
			nUnitOfLength = reader.ReadInt32();
			nUnitOfForce = reader.ReadInt32();
			nUnitOfTemperature = reader.ReadInt32();
			nUnitOfTime = reader.ReadInt32();
			for (int i = 0; i < aWorspaceForSolver.Length; i++)
			{
				aWorspaceForSolver[i] = reader.ReadInt32();
			}
			nFileFormat = reader.ReadInt32();

			// The flag is static, so this choice applies to every block read afterwards, in this
			// file and in any other, until another header is read.
			if (nFileFormat == (int)_D_FLT_BYTE.FLT__4_BYTE)
			{	// 単精度浮動小数
				IsDouble = false;
			}
			else
			{	// 倍精度浮動小数
				IsDouble = true;
			}

			// IsDouble is already set before Check runs, even when the header turns out to be
			// invalid.
			return Check();
		}

		public override bool Check()
		{
			// Rejects versions below 113, info bytes not of the form "DPB" followed by F, D or M,
			// and any format value other than the two known float widths.
			if (nFileVersion < 113)
				return false;
			if (aFileInfo[0] != 'D')
				return false;
			if (aFileInfo[1] != 'P')
				return false;
			if (aFileInfo[2] != 'B')
				return false;
			if (aFileInfo[3] != 'F' && aFileInfo[3] != 'D' && aFileInfo[3] != 'M')
				return false;
			if (nFileFormat != (int)_D_FLT_BYTE.FLT__4_BYTE && nFileFormat != (int)_D_FLT_BYTE.FLT__8_BYTE)
				return false;
			return true;
		}

		/// <summary>
		/// ファイルで使っている単位系を返す。
		/// </summary>
		public gdbAdapter.D_UNIT_INDEX GetUnitIndex()
		{
			return new gdbAdapter.D_UNIT_INDEX()
			{
				nBase_Force = GetUnitSysForce(),
				nBase_Length = GetUnitSysLength(),
				nBase_Time = GetUnitSysTime(),
			};
		}

		/// <summary>
		/// Maps the file's force unit onto the adapter's unit index; user-defined or unknown values
		/// give -1, which GetUnitIndex passes through unchanged.
		/// </summary>
		public int GetUnitSysForce()
		{
			switch((_D_FILE_EXPORT_FORCE_UNIT)nUnitOfForce)
			{
				case _D_FILE_EXPORT_FORCE_UNIT.FORCE_N:
					return gdbAdapter.D_UNITSYS_FORCE._INDEX_N;
				case _D_FILE_EXPORT_FORCE_UNIT.FORCE_KGF:
					return gdbAdapter.D_UNITSYS_FORCE._INDEX_KG;
				case _D_FILE_EXPORT_FORCE_UNIT.FORCE_KIP:
					return gdbAdapter.D_UNITSYS_FORCE._INDEX_KIP;
				case _D_FILE_EXPORT_FORCE_UNIT.FORCE_LBF:
					return gdbAdapter.D_UNITSYS_FORCE._INDEX_LBF;
				case _D_FILE_EXPORT_FORCE_UNIT.FORCE_KN:
					return gdbAdapter.D_UNITSYS_FORCE._INDEX_KN;
				case _D_FILE_EXPORT_FORCE_UNIT.FORCE_TF:
					return gdbAdapter.D_UNITSYS_FORCE._INDEX_TON;
				case _D_FILE_EXPORT_FORCE_UNIT.FORCE_USR:
				default:
					return -1;
			}
		}
		public int GetUnitSysLength()
		{
			switch((_D_FILE_EXPORT_LENGTH_UNIT)nUnitOfLength)
			{
				case _D_FILE_EXPORT_LENGTH_UNIT.LENGTH_MM:
					return gdbAdapter.D_UNITSYS_LENGTH._INDEX_MM;
				case _D_FILE_EXPORT_LENGTH_UNIT.LENGTH_CM:
					return gdbAdapter.D_UNITSYS_LENGTH._INDEX_CM;
				case _D_FILE_EXPORT_LENGTH_UNIT.LENGTH_M:
					return gdbAdapter.D_UNITSYS_LENGTH._INDEX_M;
				case _D_FILE_EXPORT_LENGTH_UNIT.LENGTH_IN:
					return gdbAdapter.D_UNITSYS_LENGTH._INDEX_IN;
				case _D_FILE_EXPORT_LENGTH_UNIT.LENGTH_FT:
					return gdbAdapter.D_UNITSYS_LENGTH._INDEX_FT;
				case _D_FILE_EXPORT_LENGTH_UNIT.LENGTH_KM:
				// Kilometres have no matching adapter index here, so they fall through with
				// user-defined and unknown values to -1.
				case _D_FILE_EXPORT_LENGTH_UNIT.LENGTH_USR:
				default:
					return -1;
			}
		}
		public int GetUnitSysTime()
		{
			switch((_D_FILE_EXPORT_TIME_UNIT)nUnitOfTime)
			{
				case _D_FILE_EXPORT_TIME_UNIT.TIME_SEC:
					return gdbAdapter.D_UNITSYS_TIME._INDEX_SEC;
				case _D_FILE_EXPORT_TIME_UNIT.TIME_MIN:
					return gdbAdapter.D_UNITSYS_TIME._INDEX_MIN;
				case _D_FILE_EXPORT_TIME_UNIT.TIME_HOUR:
					return gdbAdapter.D_UNITSYS_TIME._INDEX_HOUR;
				case _D_FILE_EXPORT_TIME_UNIT.TIME_DAY:
					return gdbAdapter.D_UNITSYS_TIME._INDEX_DAY;
				case _D_FILE_EXPORT_TIME_UNIT.TIME_YEAR:
					return gdbAdapter.D_UNITSYS_TIME._INDEX_YEAR;
				case _D_FILE_EXPORT_TIME_UNIT.TIME_USR:
				default:
					return -1;
			}
		}
	}

	/// <summary>
	/// リザルトファイルの1ブロック分の情報を持ちます。
	/// </summary>
	internal class RecordBlock : DataBlock
	{
		/// <summary>
		/// このレコードを含むファイルに依存する情報
		/// </summary>
		public ResultFileInfo info;
		public RecordHeaderBlock header = new RecordHeaderBlock();
		public RecordBodyBlock body;		// アドレスの計算が面倒なので、インスタンスに置き換える。

		public RecordBlock(ResultFileInfo info) { this.info = info; }

		/// <summary>
		/// Node and element lists share IdListBlock, whose Check tells them apart by the header
		/// type. Any other type throws NotImplementedException, which Read in ResultFileInfo treats
		/// as a normal end.
		/// </summary>
		private RecordBodyBlock GetRecordBodyBlock(int nRecordType)
		{
			switch ((_REC)nRecordType)
			{
				case _REC.NODE_LIST:
				case _REC.ELMN_LIST:
					return new IdListBlock(this);
				case _REC.OUTPUT_SET:
					return new OutputSetBlock(this);
				case _REC.OUTPUT_DATA:
					return new OutputDataBlock(this);
				case _REC.INTEG_PNT:
					return new IntegrationPointBlock(this);
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Returns false if the header separator is wrong or the body fails. An exception thrown by
		/// the body, such as the ID mismatch, propagates to ResultFileInfo.Read.
		/// </summary>
		public override bool Read(FileStream fs)
		{
			if (!header.Read(fs))
			{
				return false;
			}
			body = GetRecordBodyBlock(header.nRecordType);
			if (!body.Read(fs))
			{
				return false;
			}
			return Check();
		}

		public override bool Check()
		{
			if (body == null)
				return false;
			return true;
		}
	}

	/// <summary>
	/// このクラスはリザルトファイルのレコードヘッダーに用いられる。
	/// </summary>
	internal class RecordHeaderBlock : DataBlock
	{
		public byte[] aSeparator;	// = "RCHD"
		public int nRecordType;		// どのレコードなのか？特定する数字
		/// <summary>
		/// Read by the body as the number of entries that follow; IdListBlock uses it as the count
		/// of IDs.
		/// </summary>
		public int nRecordValue;	// このレコードの要素数

		/// <summary>
		/// Consumes exactly 12 bytes: 4 separator bytes and two ints.
		/// </summary>
		public override bool Read(FileStream fs)
		{
			BinaryReader reader = new BinaryReader(fs);

			aSeparator = reader.ReadBytes(4);
			nRecordType = reader.ReadInt32();
			nRecordValue = reader.ReadInt32();

			return Check();
		}

		public override bool Check()
		{
			if (aSeparator[0] != 'R')
				return false;
			if (aSeparator[1] != 'C')
				return false;
			if (aSeparator[2] != 'H')
				return false;
			if (aSeparator[3] != 'D')
				return false;
			return true;
		}
	}

	internal abstract class RecordBodyBlock : DataBlock
	{
		public RecordBlock record;

		public RecordBodyBlock(RecordBlock record)
		{
			this.record = record;
		}

		/// <summary>
		/// Used by the FindRecord overloads to match a record, so the value must identify a body
		/// among others of its type.
		/// </summary>
		public abstract int GetID();

		/// <summary>
		/// 指定した要素数分ストリームのアドレスを移動させます。
		/// </summary>
		/// <param name="reader">ストリーム</param>
		/// <param name="count">移動したい要素数。</param>
		protected void SkipDouble(BinaryReader reader, long count)
		{
			// Converts a count of floating values into bytes using the current width; for example,
			// 600 values skip 4800 bytes when double and 2400 bytes when single.
			count *= IsDouble ? 8 : 4;
			reader.BaseStream.Seek(count, SeekOrigin.Current);
		}
	}

	/// <summary>
	/// このクラスは RecordBlock に使用されます．
	/// REC_NODE_LIST (Node List Data) データ
	/// REC_ELMN_LIST (Element List Data) データ
	/// </summary>
	internal class IdListBlock : RecordBodyBlock
	{
		public const int NodeRecordType = (int)_REC.NODE_LIST;
		public const int ElemRecordType = (int)_REC.ELMN_LIST;
		public int nListID;			/* List ID (1 オリジン) */
		public int nMaxIdNumber;	/* 最大節点/要素番号*/
		public int nMaxIntegrationNumber;/* 高次要素の最高積分点数 */
		public uint[] aIdList;		/* 節点番号  要素番号  */

		public IdListBlock(RecordBlock record)
			: base(record)
		{
		}

		public override bool Read(FileStream fs)
		{
			BinaryReader reader = new BinaryReader(fs);

			nListID = reader.ReadInt32();
			nMaxIdNumber = reader.ReadInt32();
			nMaxIntegrationNumber = reader.ReadInt32();

			// The count comes from the record header, so the header must be read before the body.
			// Each ID is 4 bytes.
			aIdList = new uint[record.header.nRecordValue];
			for (int i = 0; i < aIdList.Length; i++)
			{
				aIdList[i] = reader.ReadUInt32();
			}

			return Check();
		}

		/// <summary>
		/// 整合性チェックを行う。
		/// </summary>
		public override bool Check()
		{
			// A record type other than node or element list returns false here, although
			// GetRecordBodyBlock only creates this class for those two types.
			HashSet<uint> setID = null;
			if (record.header.nRecordType == (int)_REC.NODE_LIST)
				setID = record.info.SetNodeID;
			else if (record.header.nRecordType == (int)_REC.ELMN_LIST)
				setID = record.info.SetElemID;
			else
				return false;

            // Every listed ID must exist in the database set. An empty list always passes, and
            // extra database IDs absent from the file are allowed.
            if (!setID.IsSupersetOf(aIdList))
            {   // データベースに対して、不要な節点番号／要素番号が含まれているかチェックする。
                throw new ResultFileInfoException(TM._LS("IDS_CMD_ERR_ID_MISMATCH"));
            }
            return true;
		}

		public override int GetID()
		{
			return nListID;
		}
	}

	/// <summary>
	/// このクラスは Output Set に使用されます．
	/// </summary>
	internal class OutputSetBlock : RecordBodyBlock
	{
		public const int RecordType = (int)_REC.OUTPUT_SET;
		public int nOutputSetID;	/* 出力データセットID */
		public double dSetValue;	/* 値  静的解析の場合未使用  */
		public byte[] aSetTitle;	/* 出力タイトル 最大256文字 */
		public byte[] aDescription;	/* 附加情報 最大64文字  */

		public OutputSetBlock(RecordBlock record)
			: base(record)
		{
		}

		public override bool Read(FileStream fs)
		{
			BinaryReader reader = new BinaryReader(fs);
			nOutputSetID = reader.ReadInt32();
			// Takes 8 or 4 bytes depending on the header's format; single values are widened to
			// double.
			dSetValue = IsDouble ? reader.ReadDouble() : reader.ReadSingle();
			// Both text fields are kept as raw fixed-length bytes, so the record is always 4 + 256
			// + 64 bytes plus the float width.
			aSetTitle = reader.ReadBytes(256);
			aDescription = reader.ReadBytes(64);
			return Check();
		}

		public override bool Check()
		{
			return true;
		}

		public override int GetID()
		{
			return nOutputSetID;
		}
	}


	/// <summary>
	/// このクラスは RecordBlock に使用されます．
	/// REC_OUTPUT_DATA (Output Data) データ
	/// </summary>
	internal class OutputDataBlock : RecordBodyBlock
	{
		public const int RecordType = (int)_REC.OUTPUT_DATA;

		public int nOutputSetID;				/* 出力データセットID */
		public int nEntityListID;				/* 対象は節点or要素 */
		public int nIntegrationPointDataID;		/* 積分点のデータ */
		public int nOutputType;					/* 通常はEl_OutType_data*/
		public int nOutputPositionType;			/* 通常はEl_Output_Nodal */
		public int nCoordSystem;				/* 通常はEl_CrdType_Global */
		public byte[] aPrefixString;			/* 使われない名前 */
		public int nNumOfComponent;				/* 成分数 */

		public OutputDataBlock(RecordBlock record)
			: base(record)
		{
		}

		public override bool Read(FileStream fs)
		{
			BinaryReader reader = new BinaryReader(fs);

			nOutputSetID = reader.ReadInt32();
			nEntityListID = reader.ReadInt32();
			nIntegrationPointDataID = reader.ReadInt32();
			nOutputType = reader.ReadInt32();
			nOutputPositionType = reader.ReadInt32();
			nCoordSystem = reader.ReadInt32();
			aPrefixString = reader.ReadBytes(32);
			nNumOfComponent = reader.ReadInt32();
			// The component name indices and weights are read into locals only to move past them;
			// they are not kept on the block.
			int[] aNameIndex = new int[nNumOfComponent];
			for (int i = 0; i < aNameIndex.Length; i++)
			{
				aNameIndex[i] = reader.ReadInt32();
			}
			double[] aIntegrationWeight = new double[nNumOfComponent];
			for (int i = 0; i < aIntegrationWeight.Length; i++)
			{
				aIntegrationWeight[i] = IsDouble ? reader.ReadDouble() : reader.ReadSingle();
			}

			// The entity list must appear earlier in the file, because only records already added
			// to `records` can be found. If several lists share the ID, the last one is used.
			RecordBlock recordOfIdList = record.info.FindRecord(typeof(IdListBlock), nEntityListID);
			if (recordOfIdList == null)
			{
				return false;
			}
			IdListBlock idListBlock = recordOfIdList.body as IdListBlock;
			// The value table holds one float per component per listed ID; for example, 6
			// components over 100 IDs skip 600 values.
			SkipDouble(reader, nNumOfComponent * idListBlock.aIdList.Length);
			return Check();
		}

		public override bool Check()
		{
			// Also requires the matching output set to have been read earlier; otherwise the
			// record fails and the whole load returns false.
			if (record.info.FindRecord(typeof(OutputSetBlock), nOutputSetID) == null)
			{
				return false;
			}
			return true;
		}

		public override int GetID()
		{
			// This body has no ID of its own, so it is located through FindRecord by type rather
			// than by ID.
			return -1;
		}
	}

	/// <summary>
	/// このクラスは RecordBlock に使用されます．
	/// REC_INTEG_PNT (Integration Point) データ
	/// </summary>
	internal class IntegrationPointBlock : RecordBodyBlock
	{
		public const int RecordType = (int)_REC.INTEG_PNT;

		public int nIntegrationPointBlockId;		/* 積分点IDブロック番号 */
		public int nMaximumNumOfNodesPerElem;		/* 要素あたりの最大節点数 */
		public int nNumOfElem;						/* 　要素数  */

		public IntegrationPointBlock(RecordBlock record) : base(record) { }

		public override bool Read(FileStream fs)
		{
			BinaryReader reader = new BinaryReader(fs);

			nIntegrationPointBlockId = reader.ReadInt32();
			nMaximumNumOfNodesPerElem = reader.ReadInt32();
			nNumOfElem = reader.ReadInt32();
			// Holds one integration point count per element; only the total is used.
			int[] naNumOfIntegrationPoints = new int[nNumOfElem];
			for (int i = 0; i < naNumOfIntegrationPoints.Length; i++)
			{
				naNumOfIntegrationPoints[i] = reader.ReadInt32();
			}
			int sum = 0;
			for (int i = 0; i < naNumOfIntegrationPoints.Length; i++)
			{
				sum += naNumOfIntegrationPoints[i];
			}
			// Skips the natural coordinates, sized as total points times maximum nodes per
			// element; for example, elements with 4 and 8 points and a maximum of 10 nodes skip
			// 120 values, which is 480 bytes in single precision.
			SkipDouble(reader, sum * nMaximumNumOfNodesPerElem);		// 積分点の自然座標の部分のアドレスを移動
			return Check();
		}

		public override bool Check()
		{
			return true;
		}

		public override int GetID()
		{
			return nIntegrationPointBlockId;
		}
	}
}
