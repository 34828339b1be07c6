using System;
using System.Collections.Generic;
using System.Reflection;

namespace gdbAdapter
{
	static class RecordCopy
	{
		// Copies every public field value of src into dst (same record type); list fields get a
		// new list with the same items.
		public static void Fields(object src, object dst)
		{
			if (src == null || dst == null) return;
			foreach (FieldInfo f in src.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				object v = f.GetValue(src);
				if (v is System.Collections.IList && f.FieldType.IsGenericType)
					v = Activator.CreateInstance(f.FieldType, v);
				f.SetValue(dst, v);
			}
		}
	}

	public partial class T_ACTL_BASE_CS
	{
		// Resets the control to the defaults of the given analysis type.
		public void GetDefault(uint nType)
		{
			Initialize();
			nActlType = nType;
		}
	}

	public partial class T_SCTL_CS
	{
		// Stage control of FLIP = analysis control + output control.
		public void Convert2Sctl(T_ACTL_FLIP_CS actl, T_OCTL_CS octl)
		{
			Actl = new T_ACTL_FLIP_CS();
			Octl = new T_OCTL_CS();
			RecordCopy.Fields(actl, Actl);
			CopyOctl(octl, Octl);
		}

		public void Convert2AOctl(T_ACTL_FLIP_CS actl, T_OCTL_CS octl)
		{
			RecordCopy.Fields(Actl, actl);
			CopyOctl(Octl, octl);
		}

		static void CopyOctl(T_OCTL_CS src, T_OCTL_CS dst)
		{
			if (src == null || dst == null) return;
			foreach (FieldInfo f in typeof(T_OCTL_CS).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				T_OCTL_ITEM_CS item = new T_OCTL_ITEM_CS();
				RecordCopy.Fields(f.GetValue(src), item);
				f.SetValue(dst, item);
			}
		}
	}

	public partial class T_ULFC_CS
	{
		// Fills the default points of a function type: 0 half sine, 1 clipped sine, 2 trapezoid,
		// 3 user defined (starts empty).
		public void SetFuncTypeData(int nType)
		{
			nFuncType = nType;
			aXValue = new List<double>();
			aYValue = new List<double>();
			const int n = 20;
			switch (nType)
			{
				case 0:
					for (int i = 0; i <= n; i++) { double x = (double)i / n; aXValue.Add(x); aYValue.Add(Math.Sin(Math.PI * x)); }
					break;
				case 1:
					for (int i = 0; i <= n; i++) { double x = (double)i / n; aXValue.Add(x); aYValue.Add(Math.Min(1.0, 1.5 * Math.Sin(Math.PI * x))); }
					break;
				case 2:
					aXValue.AddRange(new double[] { 0.0, 0.25, 0.75, 1.0 });
					aYValue.AddRange(new double[] { 0.0, 1.0, 1.0, 0.0 });
					break;
			}
		}
	}

	// Records named by callers without touching members.
	public class T_GMAT_STATIC_PROB_BASE_CS { public T_GMAT_STATIC_PROB_BASE_CS() { Initialize(); } public void Initialize() { } }
	public class T_GMAT_STATIC_SENS_BASE_CS { public T_GMAT_STATIC_SENS_BASE_CS() { Initialize(); } public void Initialize() { } }
	public class T_SCON_PROP_CS { public T_SCON_PROP_CS() { Initialize(); } public void Initialize() { } }
}

namespace gdbAdapter
{
	public partial class T_GMAT_MODEL_SOHTA_CS
	{
		// Takes every value of another record (the grid's saved data).
		public void Set(T_GMAT_MODEL_SOHTA_CS src) { RecordCopy.Fields(src, this); }
	}

	// Named only as an alias target (using GDbA = gdbAdapter.CDbAdapter); no member is called.
	public static class CDbAdapter { }
}
