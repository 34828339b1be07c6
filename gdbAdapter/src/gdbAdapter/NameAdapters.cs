using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace gdbAdapter
{
	// Display names of enum codes: the member name without the leading underscores, '_' read as
	// a space ("_STEEL_PIPE" -> "STEEL PIPE"). An unknown code gives an empty string.
	static class EnumName
	{
		public static string Of(Type enumType, long code)
		{
			// A value may stand under several spellings (later members alias earlier ones): the first
			// declared name is the value's own.
			object v = Enum.ToObject(enumType, code);
			foreach (System.Reflection.FieldInfo f in enumType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
				if (f.GetValue(null).Equals(v)) return f.Name.TrimStart('_').Replace('_', ' ');
			return string.Empty;
		}
	}

	public static class CAttrAdapter
	{
		// Section standards in the order of their codes.
		static readonly string[] _nationStd = { "User", "KS", "JIS", "AISC", "BS", "EN", "GB", "CSA", "IS", "AS", "DIN" };

		public static string GetShapeName(int nShape) { return EnumName.Of(typeof(D_SHAPE), nShape); }
		public static string GetSubShapeName(int nSubShape) { return EnumName.Of(typeof(D_SUBSHAPE), nSubShape); }
		public static string GetSmatName(int nSmat) { return EnumName.Of(typeof(D_SMAT), nSmat); }
		public static string GetSproType(int nType) { return EnumName.Of(typeof(D_SPRO_TYPE), nType); }
		public static string GetGmatType(int nModel) { return EnumName.Of(typeof(D_GMAT_MODEL), nModel); }
		public static string GetFPileInstallName(int nInstall) { return EnumName.Of(typeof(D_FPILE_INSTALL), nInstall); }
		public static string GetFPileTipName(int nTip) { return EnumName.Of(typeof(D_FPILE_TIP), nTip); }

		public static string GetSproNationStdName(int nStd)
		{
			return (nStd >= 0 && nStd < _nationStd.Length) ? _nationStd[nStd] : string.Empty;
		}
	}

	public static class CStagAdapter
	{
		public static string GetAcasType(int nAnalType) { return EnumName.Of(typeof(D_ANAL_TYPE), nAnalType); }
		public static string GetStagType(int nStagType) { return EnumName.Of(typeof(D_STAG_TYPE), nStagType); }
	}

	/// <summary>
	/// Earthquake time histories. The built-in records are the *.dbs files of the THDB folder next
	/// to the program; each file is text: a name line, a description line, then one "time value"
	/// pair per line. A record's key is its 1-based position in the sorted file list.
	/// </summary>
	public static class CDynaAdapter
	{
		class THRecord { public string File, Name, Desc; }

		static List<THRecord> _records;

		static string THDBFolder
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "THDB"); }
		}

		static List<THRecord> Records
		{
			get
			{
				if (_records != null) return _records;
				_records = new List<THRecord>();
				if (Directory.Exists(THDBFolder))
				{
					string[] files = Directory.GetFiles(THDBFolder, "*.dbs");
					Array.Sort(files, StringComparer.OrdinalIgnoreCase);
					foreach (string f in files)
					{
						THRecord r = new THRecord { File = Path.GetFileName(f), Name = Path.GetFileNameWithoutExtension(f), Desc = string.Empty };
						using (StreamReader sr = new StreamReader(f))
						{
							string l1 = sr.ReadLine(), l2 = sr.ReadLine();
							if (!string.IsNullOrEmpty(l1)) r.Name = l1.Trim();
							if (l2 != null) r.Desc = l2.Trim();
						}
						_records.Add(r);
					}
				}
				return _records;
			}
		}

		static THRecord Find(uint key)
		{
			return (key >= 1 && key <= Records.Count) ? Records[(int)key - 1] : null;
		}

		public static int GetTHFunctionList(List<string> names, List<uint> keys)
		{
			for (int i = 0; i < Records.Count; i++)
			{
				names.Add(Records[i].Name);
				keys.Add((uint)(i + 1));
			}
			return Records.Count;
		}

		public static string GetTHDBName(uint key) { THRecord r = Find(key); return r == null ? string.Empty : r.Name; }
		public static string GetTHDBDesc(uint key) { THRecord r = Find(key); return r == null ? string.Empty : r.Desc; }
		public static string GetTHDBFileName(uint key) { THRecord r = Find(key); return r == null ? string.Empty : r.File; }

		// Reads "time value" pairs; lines that are not two numbers (headers) are skipped.
		static int ReadPairs(TextReader tr, double timeScale, double ampScale, List<double> aTime, List<double> aValue)
		{
			aTime.Clear(); aValue.Clear();
			string line;
			char[] sep = { ' ', '\t', ',', ';' };
			while ((line = tr.ReadLine()) != null)
			{
				string[] p = line.Split(sep, StringSplitOptions.RemoveEmptyEntries);
				double t, v;
				if (p.Length < 2) continue;
				if (!double.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out t)) continue;
				if (!double.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v)) continue;
				aTime.Add(t * timeScale);
				aValue.Add(v * ampScale);
			}
			return aTime.Count;
		}

		/// <summary>Reads an earthquake record file; times are multiplied by dTimeScale and values by dAmpli.</summary>
		public static int ReadTHEQData(string strFile, double dTimeScale, double dAmpli, List<double> aTime, List<double> aValue)
		{
			if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile)) return 0;
			using (StreamReader sr = new StreamReader(strFile))
				return ReadPairs(sr, dTimeScale, dAmpli, aTime, aValue);
		}

		/// <summary>Asks for a time history text file and reads it; the name is the file name.</summary>
		public static int ImportTHPDData(ref string strName, ref string strDesc, List<double> aTime, List<double> aValue)
		{
			using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog())
			{
				dlg.Filter = "Time history (*.dbs;*.txt;*.csv)|*.dbs;*.txt;*.csv|All files (*.*)|*.*";
				if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return 0;
				int n;
				using (StreamReader sr = new StreamReader(dlg.FileName))
					n = ReadPairs(sr, 1.0, 1.0, aTime, aValue);
				strName = Path.GetFileNameWithoutExtension(dlg.FileName);
				strDesc = dlg.FileName;
				return n;
			}
		}
	}
}
