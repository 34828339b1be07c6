/*
 * Wraps five display-settings structures from gdbAdapter in classes that implement
 * IWRObjectIndexer, so their fields can be read and written by name as well as through typed
 * properties. Each wrapper keeps its structure in _data. The int indexer lists member names from 0
 * to MemberCount-1, and the string indexer maps each of those names to a field, so a caller can go
 * from index to name to value without knowing the structure. The node and element wrappers also
 * hold a T_DISP_FONT_CS_WRAP for their ID font, pass its members through their own indexers, and
 * copy it back into the structure whenever CS is read. Setting nBackgroundColorMode, by property
 * or by name, also sets bBackgroundGradation.
 */
using GTS2D_adp;
using MAF.UI.Forms;

namespace CymeVio
{
	#region internal class for WRObject
	/// <summary>
	/// Exposes eight fields of the wrapped view structure. The typed properties and the name
	/// indexer both read and write the same _data, so a change made through one is seen through the
	/// other.
	/// </summary>
	internal class T_DISP_GENERAL_VIEWDISP_CS_WRAP : IWRObjectIndexer
	{
		#region private member
		/// <summary>
		/// The wrapped structure. Every property and both indexers go through it, and CS returns or
		/// replaces it whole.
		/// </summary>
		private gdbAdapter.T_DISP_GENERAL_VIEWDISP_CS _data;
		#endregion
		/// <summary>
		/// A fixed count, not a computed one. It must equal the number of cases in the int indexer,
		/// so that a loop from 0 to MemberCount-1 gets a real name for every index and never an
		/// empty string.
		/// </summary>
		public int MemberCount
		{
			get
			{
				return _nCnt;
			}
		}
		/// <summary>
		/// A label held by the wrapper that starts empty. It is not one of the indexed members.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		/// <summary>
		/// Replacing CS swaps in new values for every property at once, because they all read from
		/// _data.
		/// </summary>
		public gdbAdapter.T_DISP_GENERAL_VIEWDISP_CS CS
		{
			get { return _data; }
			set { _data = value; }
		}

		#region public property
		/// <summary>
		/// Each property reads or writes _data directly with no checks, so any uint is accepted as
		/// a colour.
		/// </summary>
		public uint BackgroundColor1
		{
			get { return _data.BackgroundColor1; }
			set { _data.BackgroundColor1 = value; }
		}
		public uint BackgroundColor2
		{
			get { return _data.BackgroundColor2; }
			set { _data.BackgroundColor2 = value; }
		}
		public bool bBackgroundGradation
		{
			get { return _data.bBackgroundGradation; }
			set { _data.bBackgroundGradation = value; }
		}
		public bool bDispalyGlobalAxis
		{
			get { return _data.bDispalyGlobalAxis; }
			set { _data.bDispalyGlobalAxis = value; }
		}
		public bool bDispalyRuler
		{
			get { return _data.bDispalyRuler; }
			set { _data.bDispalyRuler = value; }
		}
		public bool bDisplayMatName
		{
			get { return _data.bDisplayMatName; }
			set { _data.bDisplayMatName = value; }
		}
		public bool bFillSelectionWindow
		{
			get { return _data.bFillSelectionWindow; }
			set { _data.bFillSelectionWindow = value; }
		}
		public int nBackgroundColorMode
		{
			get { return _data.nBackgroundColorMode; }
			set
			{
				_data.nBackgroundColorMode = value;
				// The mode also sets the gradation flag. Modes 3 and above turn it on and modes up
				// to 2 turn it off, so 3 gives true and 2 gives false. Setting
				// bBackgroundGradation afterwards overrides this, but setting the mode again
				// overwrites an earlier gradation value.
				_data.bBackgroundGradation = (_data.nBackgroundColorMode > 2) ? true : false;
			}
		}
		#endregion

		private string _name = string.Empty;
		/// <summary>
		/// Eight, matching indices 0 to 7 of the int indexer.
		/// </summary>
		private int _nCnt = 8;

		public T_DISP_GENERAL_VIEWDISP_CS_WRAP( gdbAdapter.T_DISP_GENERAL_VIEWDISP_CS src )
		{
			_data = new gdbAdapter.T_DISP_GENERAL_VIEWDISP_CS();
			_data = src;
		}

		public T_DISP_GENERAL_VIEWDISP_CS_WRAP()
		{
			_data = new gdbAdapter.T_DISP_GENERAL_VIEWDISP_CS();
		}

		#region IWRObjectIndexor Member(s)
		/// <summary>
		/// Name lookup is exact and case-sensitive, as with any string switch. An unknown or null
		/// name reads as a boxed int -1, and a write to it is ignored without error.
		/// </summary>
		public object this[ string strMember ]
		{
			get
			{
				switch( strMember )
				{
                    case "BackgroundColor1":
						return _data.BackgroundColor1;
                    case "BackgroundColor2":
						return _data.BackgroundColor2;
                    case "bBackgroundGradation":
						return _data.bBackgroundGradation;
                    case "bDispalyGlobalAxis":
						return _data.bDispalyGlobalAxis;
                    case "bDispalyRuler":
						return _data.bDispalyRuler;
                    case "bDisplayMatName":
						return _data.bDisplayMatName;
                    case "bFillSelectionWindow":
						return _data.bFillSelectionWindow;
                    case "nBackgroundColorMode":
						return _data.nBackgroundColorMode;
                    default:
						return -1;
				}
			}
			set
			{
				switch( strMember )
				{
                    case "BackgroundColor1":
						// The value is unboxed, so the object must hold exactly the member's type.
						// A boxed int passed for a uint colour, or an int passed for a bool,
						// throws InvalidCastException.
						_data.BackgroundColor1 = (uint)value;
						break;
                    case "BackgroundColor2":
						_data.BackgroundColor2 = (uint)value;
						break;
                    case "bBackgroundGradation":
						_data.bBackgroundGradation = (bool)value;
						break;
                    case "bDispalyGlobalAxis":
						_data.bDispalyGlobalAxis = (bool)value;
						break;
                    case "bDispalyRuler":
						_data.bDispalyRuler = (bool)value;
						break;
                    case "bDisplayMatName":
						_data.bDisplayMatName = (bool)value;
						break;
                    case "bFillSelectionWindow":
						_data.bFillSelectionWindow = (bool)value;
						break;
                    case "nBackgroundColorMode":
						_data.nBackgroundColorMode = (int)value;
						// This follows the same rule as the nBackgroundColorMode property: the
						// gradation flag follows the mode, so mode 4 stores true.
						_data.bBackgroundGradation = ( _data.nBackgroundColorMode > 2 ) ? true : false;
						break;
                    default:
						break;
				}
			}
		}

		/// <summary>
		/// Names come in a fixed order that differs from the string switch: bFillSelectionWindow is
		/// at 5 and bDisplayMatName is at 7. Enumerating by index visits the members in this order.
		/// Any index outside 0 to 7, including a negative one, gives an empty string.
		/// </summary>
		public string this[ int nIndex ]
		{
			get
			{
				switch( nIndex )
				{
                    case 0:
						return "BackgroundColor1";
                    case 1:
						return "BackgroundColor2";
                    case 2:
						return "bBackgroundGradation";
                    case 3:
						return "bDispalyGlobalAxis";
                    case 4:
						return "bDispalyRuler";
                    case 5:
						return "bFillSelectionWindow";
                    case 6:
						return "nBackgroundColorMode";
                    case 7:
						return "bDisplayMatName";
                    default:
						return string.Empty;
				}
			}
		}

		/// <summary>
		/// The reset is delegated to the wrapped structure, and Name is left unchanged.
		/// </summary>
		public void Initialize()
		{
			_data.Initialize();
		}
		#endregion
	}
    /// <summary>
    /// Wraps eleven fields of the geometry structure: four int or bool settings and seven uint
    /// colours. Unlike the view wrapper, no setter here changes a second field.
    /// </summary>
    internal class T_DISP_GENERAL_GEOMDISP_CS_WRAP : IWRObjectIndexer
    {
		#region private member
		private gdbAdapter.T_DISP_GENERAL_GEOMDISP_CS _data;
		#endregion
		public int MemberCount
		{
			get
			{
				return _nCnt;
			}
		}
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		public gdbAdapter.T_DISP_GENERAL_GEOMDISP_CS CS
		{
			get { return _data; }
			set { _data = value; }
		}

		#region public property
		/// <summary>
		/// There are no range checks: display mode, thickness and seed size accept any int,
		/// including zero or negative values.
		/// </summary>
		public bool bAntiAliasing
		{
			get { return _data.bAntiAliasing; }
			set { _data.bAntiAliasing = value; }
		}
		public int nDisplayMode
		{
			get { return _data.nDisplayMode; }
			set { _data.nDisplayMode = value; }
		}
		public int nLineThickness
		{
			get { return _data.nLineThickness; }
			set { _data.nLineThickness = value; }
		}
		public int nSeedSize
		{
			get { return _data.nSeedSize; }
			set { _data.nSeedSize = value; }
		}
		public uint RubberBandColor
		{
			get { return _data.RubberBandColor; }
			set { _data.RubberBandColor = value; }
		}
		public uint SeedColor
		{
			get { return _data.SeedColor; }
			set { _data.SeedColor = value; }
		}
		public uint SeedSelectedColor
		{
			get{ return _data.SeedSelectedColor; }
			set{ _data.SeedSelectedColor = value; }
		}
		public uint SelectedCurveColor
		{
			get{ return _data.SelectedCurveColor; }
			set{ _data.SelectedCurveColor = value; }
		}
		public uint SelectedMeshColor
		{
			get{ return _data.SelectedMeshColor; }
			set{ _data.SelectedMeshColor = value; }
		}
		public uint SelectedPointColor
		{
			get{ return _data.SelectedPointColor; }
			set{ _data.SelectedPointColor = value; }
		}
		public uint SelectedSurfaceColor
		{
			get{ return _data.SelectedSurfaceColor; }
			set{ _data.SelectedSurfaceColor = value; }
		}
		#endregion

		private string _name = string.Empty;
		/// <summary>
		/// Eleven, for indices 0 to 10.
		/// </summary>
		private int _nCnt = 11;

		public T_DISP_GENERAL_GEOMDISP_CS_WRAP(gdbAdapter.T_DISP_GENERAL_GEOMDISP_CS src )
		{
			_data = new gdbAdapter.T_DISP_GENERAL_GEOMDISP_CS();
			_data = src;
		}

		public T_DISP_GENERAL_GEOMDISP_CS_WRAP()
		{
			_data = new gdbAdapter.T_DISP_GENERAL_GEOMDISP_CS();
		}

		#region IWRObjectIndexor Member(s)
		/// <summary>
		/// An unknown name returns a boxed int -1. Because the colour members are uint, a caller
		/// that unboxes the result as uint gets InvalidCastException on that path rather than a
		/// value.
		/// </summary>
		public object this[ string strMember ]
		{
			get
			{
				switch( strMember )
				{
                    case "bAntiAliasing":
						return _data.bAntiAliasing;
                    case "nDisplayMode":
						return _data.nDisplayMode;
                    case "nLineThickness":
						return _data.nLineThickness;
                    case "nSeedSize":
						return _data.nSeedSize;
                    case "RubberBandColor":
						return _data.RubberBandColor;
                    case "SeedColor":
						return _data.SeedColor;
                    case "SeedSelectedColor":
						return _data.SeedSelectedColor;
                    case "SelectedCurveColor":
						return _data.SelectedCurveColor;
                    case "SelectedMeshColor":
						return _data.SelectedMeshColor;
                    case "SelectedPointColor":
						return _data.SelectedPointColor;
                    case "SelectedSurfaceColor":
						return _data.SelectedSurfaceColor;
                    default:
						return -1;
				}
			}
			set
			{
				switch( strMember )
				{
                    case "bAntiAliasing":
						_data.bAntiAliasing = (bool)value;
						break;
                    case "nDisplayMode":
						// int members need a boxed int and uint colours need a boxed uint. Mixing
						// them throws at the cast.
						_data.nDisplayMode = (int)value;
						break;
                    case "nLineThickness":
						_data.nLineThickness = (int)value;
						break;
                    case "nSeedSize":
						_data.nSeedSize = (int)value;
						break;
                    case "RubberBandColor":
						_data.RubberBandColor = (uint)value;
						break;
                    case "SeedColor":
						_data.SeedColor = (uint)value;
						break;
                    case "SeedSelectedColor":
						_data.SeedSelectedColor = (uint)value;
						break;
                    case "SelectedCurveColor":
						_data.SelectedCurveColor = (uint)value;
						break;
                    case "SelectedMeshColor":
						_data.SelectedMeshColor = (uint)value;
						break;
                    case "SelectedPointColor":
						_data.SelectedPointColor = (uint)value;
						break;
                    case "SelectedSurfaceColor":
						_data.SelectedSurfaceColor = (uint)value;
						break;
                    default:
						break;
				}
			}
		}

		/// <summary>
		/// Here the index order matches the string switch, running from bAntiAliasing at 0 to
		/// SelectedSurfaceColor at 10.
		/// </summary>
		public string this[ int nIndex ]
		{
			get
			{
				switch( nIndex )
				{
                    case 0:
						return "bAntiAliasing";
                    case 1:
						return "nDisplayMode";
                    case 2:
						return "nLineThickness";
                    case 3:
						return "nSeedSize";
                    case 4:
						return "RubberBandColor";
                    case 5:
						return "SeedColor";
                    case 6:
						return "SeedSelectedColor";
                    case 7:
						return "SelectedCurveColor";
                    case 8:
						return "SelectedMeshColor";
                    case 9:
						return "SelectedPointColor";
                    case 10:
						return "SelectedSurfaceColor";
                    default:
						return string.Empty;
				}
			}
		}

		public void Initialize()
		{
			_data.Initialize();
		}
		#endregion
    }
    /// <summary>
    /// Wraps the node colour and the node ID font. The font is held in two places, _data.NodeIDFont
    /// and the _fontData wrapper. The wrapper is taken as current, and CS copies it into _data on
    /// every read.
    /// </summary>
    internal class T_DISP_GENERAL_NODEDISP_CS_WRAP : IWRObjectIndexer
    {
		#region private member
		private gdbAdapter.T_DISP_GENERAL_NODEDISP_CS _data;
		#endregion

		/// <summary>
		/// Built in each constructor from _data.NodeIDFont. Its members are surfaced through this
		/// class's indexers at positions 1 to 3.
		/// </summary>
		private T_DISP_FONT_CS_WRAP _fontData;
		
		public int MemberCount
		{
			get
			{
				return _nCnt;
			}
		}
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		public gdbAdapter.T_DISP_GENERAL_NODEDISP_CS CS
		{
			// Each read first overwrites _data.NodeIDFont with the wrapper's font, so edits made
			// through NodeIDFont, or through the indexer's font members, appear in the returned
			// structure.
			get 
			{
				// NodeIDFont가 0으로 기본 설정되는 경우가 발생함
				_data.NodeIDFont= _fontData.CS;
				return _data; 
			}
			set
			{ 
				// _data is replaced first and its font is then pushed into the existing wrapper.
				// In the reverse order the wrapper would receive the old font, and the next CS
				// read would copy that back.
				_data = value;
				_fontData.CS = _data.NodeIDFont;
			}
		}

		#region public property
		public uint NodeColor
		{
			get { return _data.NodeColor; }
			set { _data.NodeColor = value; }
		}
		public T_DISP_FONT_CS_WRAP NodeIDFont
		{
			get { return _fontData; }
			// The value must not be null, because its CS is read straight away to update _data.
			set
			{
				_fontData = value;
				_data.NodeIDFont = _fontData.CS;
			}
		}

		#endregion

		private string _name = string.Empty;
		/// <summary>
		/// Four: NodeColor plus the three font members taken from the font wrapper's indices 0 to
		/// 2.
		/// </summary>
		private int _nCnt = 4;

		public T_DISP_GENERAL_NODEDISP_CS_WRAP( gdbAdapter.T_DISP_GENERAL_NODEDISP_CS src )
		{
			_data = new gdbAdapter.T_DISP_GENERAL_NODEDISP_CS();
			_data = src;
			// The font wrapper is built only after _data holds src, so it starts from the source's
			// font rather than a default one.
			_fontData = new T_DISP_FONT_CS_WRAP( _data.NodeIDFont );
		}

		public T_DISP_GENERAL_NODEDISP_CS_WRAP()
		{
			_data = new gdbAdapter.T_DISP_GENERAL_NODEDISP_CS();
			_fontData = new T_DISP_FONT_CS_WRAP( _data.NodeIDFont );
		}

		#region IWRObjectIndexor Member(s)
		public object this[ string strMember ]
		{
			get
			{
				switch( strMember )
				{
					case "NodeColor":
						return _data.NodeColor;
					case "FontColor":
						// The case chooses a position 0, 1 or 2. The font wrapper's int indexer
						// turns that position into the wrapper's own member name, which is then
						// read through the wrapper's string indexer.
						return NodeIDFont[NodeIDFont[0]];
					case "nFontSize":
						return NodeIDFont[NodeIDFont[1]];
					case "strFontName":
						return NodeIDFont[NodeIDFont[2]];
				}
				// Any other name, including null, falls out of the switch and reads as a boxed int
				// -1.
				return -1;
			}
			set
			{
				switch(strMember)
				{
					case "NodeColor":
						// Font writes go to the wrapper, not to _data. They reach _data.NodeIDFont
						// only when CS is next read or NodeIDFont is set. FontColor needs a boxed
						// uint, nFontSize a boxed int and strFontName a string or null. Unknown
						// names are ignored.
						_data.NodeColor = (uint)value;break;
					case "FontColor":
						NodeIDFont[NodeIDFont[0]] = (uint)value;break;
					case "nFontSize":
						NodeIDFont[NodeIDFont[1]] = (int)value;break;
					case "strFontName":
						NodeIDFont[NodeIDFont[2]] = (string)value;break;
				}
			}
		}

		/// <summary>
		/// Index 0 is this class's own member. Indices 1 to 3 return the font wrapper's names at 0
		/// to 2, so those names come from that wrapper. Any other index gives an empty string.
		/// </summary>
		public string this[ int nIndex ]
		{
			get
			{
				switch( nIndex )
				{
					case 0:
						return "NodeColor";
					case 1:
						return _fontData[0];
					case 2:
						return _fontData[1];
					case 3:
						return _fontData[2];
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Only _data is reset. _fontData keeps its values, and the next CS read copies them back
		/// into NodeIDFont.
		/// </summary>
		public void Initialize()
		{
			_data.Initialize();
		}
		#endregion
    }
	/// <summary>
	/// Uses the same two-place font scheme as the node wrapper, here for the element ID font, and
	/// adds display mode and edge colour. In this class the font members come first in index order.
	/// </summary>
	internal class T_DISP_GENERAL_ELEMDISP_CS_WRAP : IWRObjectIndexer
	{
		#region private member
		private gdbAdapter.T_DISP_GENERAL_ELEMDISP_CS _data;
		#endregion

		private T_DISP_FONT_CS_WRAP _fontData;

		public int MemberCount
		{
			get
			{
				return _nCnt;
			}
		}
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		/// <summary>
		/// As in the node wrapper, reading CS first writes the wrapper's font into
		/// _data.ElemIDFont, and setting CS pushes the new structure's font into the wrapper.
		/// </summary>
		public gdbAdapter.T_DISP_GENERAL_ELEMDISP_CS CS
		{
			get
			{
				// ElemIDFont가 0으로 기본 설정되는 경우가 발생함
				_data.ElemIDFont= _fontData.CS;
				return _data; 
			}
			set
			{ 
				_data = value;
				_fontData.CS = _data.ElemIDFont;
			}
		}

		#region public property
		public int nDisplayMode
		{
			get { return _data.nDisplayMode; }
			set { _data.nDisplayMode = value; }
		}
		public uint nEdgeColor
		{
			get { return _data.nEdgeColor; }
			set { _data.nEdgeColor = value; }
		}
		public T_DISP_FONT_CS_WRAP ElemIDFont
		{
			get { return _fontData; }
			set
			{
				_fontData = value;
				// The value must not be null, because its CS is copied into _data at once.
				_data.ElemIDFont = _fontData.CS;
			}
		}

		#endregion

		private string _name = string.Empty;
		/// <summary>
		/// Five: three font members at indices 0 to 2, then nDisplayMode and nEdgeColor at 3 and 4.
		/// </summary>
		private int _nCnt = 5;

		public T_DISP_GENERAL_ELEMDISP_CS_WRAP( gdbAdapter.T_DISP_GENERAL_ELEMDISP_CS src )
		{
			_data = new gdbAdapter.T_DISP_GENERAL_ELEMDISP_CS();
			_data = src;
			_fontData = new T_DISP_FONT_CS_WRAP( _data.ElemIDFont );
		}

		public T_DISP_GENERAL_ELEMDISP_CS_WRAP()
		{
			_data = new gdbAdapter.T_DISP_GENERAL_ELEMDISP_CS();
			_fontData = new T_DISP_FONT_CS_WRAP( _data.ElemIDFont );
		}

		#region IWRObjectIndexor Member(s)
		/// <summary>
		/// Uses the same two-step font lookup as the node wrapper. An unknown or null name gives a
		/// boxed int -1.
		/// </summary>
		public object this[ string strMember ]
		{
			get
			{
				switch( strMember )
				{
					case "FontColor":
						return ElemIDFont[ElemIDFont[0]];
					case "nFontSize":
						return ElemIDFont[ElemIDFont[1]];
					case "strFontName":
						return ElemIDFont[ElemIDFont[2]];
					case "nDisplayMode":
						return _data.nDisplayMode;
					case "nEdgeColor":
						return _data.nEdgeColor;
				}
				return -1;
			}
			set
			{
				switch(strMember)
				{
					case "FontColor":
						// FontColor must be a boxed uint, nFontSize a boxed int and strFontName a
						// string or null, otherwise the cast throws. Font writes reach _data only
						// on the next CS read or ElemIDFont set.
						ElemIDFont[ElemIDFont[0]] = (uint)value;break;
					case "nFontSize":
						ElemIDFont[ElemIDFont[1]] = (int)value;break;
					case "strFontName":
						ElemIDFont[ElemIDFont[2]] = (string)value;break;
					case "nDisplayMode":
						_data.nDisplayMode = (int)value;break;
					case "nEdgeColor":
						_data.nEdgeColor = (uint)value;break;
				}
			}
		}

		/// <summary>
		/// The font names come first, at 0 to 2, taken from the font wrapper. nDisplayMode and
		/// nEdgeColor follow at 3 and 4, and any other index gives an empty string.
		/// </summary>
		public string this[ int nIndex ]
		{
			get
			{
				switch( nIndex )
				{
					case 0:
						return _fontData[0];
					case 1:
						return _fontData[1];
					case 2:
						return _fontData[2];
					case 3:
						return "nDisplayMode";
					case 4:
						return "nEdgeColor";
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Both the structure and the font wrapper are reset, so the next CS read copies the reset
		/// font into ElemIDFont instead of an earlier one.
		/// </summary>
		public void Initialize()
		{
			_data.Initialize();
			_fontData.Initialize();
		}
		#endregion
	}
	/// <summary>
	/// Wraps twenty-eight uint fields, twenty-seven colours plus nSproTransparent, with no value
	/// derived from another.
	/// </summary>
	internal class T_DISP_GENERAL_SPRODISP_CS_WRAP : IWRObjectIndexer
	{
		#region private member
		private gdbAdapter.T_DISP_GENERAL_SPRODISP_CS _data;
		#endregion
		public int MemberCount
		{
			get
			{
				return _nCnt;
			}
		}
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		public gdbAdapter.T_DISP_GENERAL_SPRODISP_CS CS
		{
			get { return _data; }
			set { _data = value; }
		}

		#region public property

		public uint nBeamColor
		{
			get { return _data.nBeamColor; }
			set { _data.nBeamColor = value; }
		}
		public uint nTrusColor
		{
			get { return _data.nTrusColor; }
			set { _data.nTrusColor = value; }
		}
		public uint nEmtrsColor
		{
			get { return _data.nEmtrsColor; }
			set { _data.nEmtrsColor = value; }
		}
		public uint nRbltColor
		{
			get { return _data.nRbltColor; }
			set { _data.nRbltColor = value; }
		}
		public uint nNailColor
		{
			get { return _data.nNailColor; }
			set { _data.nNailColor = value; }
		}
		public uint nAnchColor
		{
			get { return _data.nAnchColor; }
			set { _data.nAnchColor = value; }
		}
		public uint nPileColor
		{
			get { return _data.nPileColor; }
			set { _data.nPileColor = value; }
		}
		public uint nIntfColor
		{
			get { return _data.nIntfColor; }
			set { _data.nIntfColor = value; }
		}
		public uint nGgrdColor
		{
			get { return _data.nGgrdColor; }
			set { _data.nGgrdColor = value; }
		}
		public uint nPsprColor
		{
			get { return _data.nPsprColor; }
			set { _data.nPsprColor = value; }
		}
		public uint nElnkColor
		{
			get { return _data.nElnkColor; }
			set { _data.nElnkColor = value; }
		}
		public uint nStrpLEMColor
		{
			get { return _data.nStrpLEMColor; }
			set { _data.nStrpLEMColor = value; }
		}
		public uint nStrtLEMColor
		{
			get { return _data.nStrtLEMColor; }
			set { _data.nStrtLEMColor = value; }
		}
		public uint nRlnkColor
		{
			get { return _data.nRlnkColor; }
			set { _data.nRlnkColor = value; }
		}
		public uint nFlipBeamColor
		{
			get { return _data.nFlipBeamColor; }
			set { _data.nFlipBeamColor = value; }
		}
		public uint nFlipLSpringColor
		{
			get { return _data.nFlipLSpringColor; }
			set { _data.nFlipLSpringColor = value; }
		}
		public uint nFlipNSpringColor
		{
			get { return _data.nFlipNSpringColor; }
			set { _data.nFlipNSpringColor = value; }
		}
		public uint nFlipJointColor
		{
			get { return _data.nFlipJointColor; }
			set { _data.nFlipJointColor = value; }
		}
		public uint nFlipDampColor
		{
			get { return _data.nFlipDampColor; }
			set { _data.nFlipDampColor = value; }
		}
		public uint nFlipGPileColor
		{
			get { return _data.nFlipGPileColor; }
			set { _data.nFlipGPileColor = value; }
		}
		public uint nFlipMPCColor
		{
			get { return _data.nFlipMPCColor; }
			set { _data.nFlipMPCColor = value; }
		}
		public uint nFlipNodalMassColor
		{
			get { return _data.nFlipNodalMassColor; }
			set { _data.nFlipNodalMassColor = value; }
		}
		public uint nFlipVBoundColor
		{
			get { return _data.nFlipVBoundColor; }
			set { _data.nFlipVBoundColor = value; }
		}
		public uint nFlipFStructColor
		{
			get { return _data.nFlipFStructColor; }
			set { _data.nFlipFStructColor = value; }
		}
		public uint nLiqcaBeamColor
		{
			get { return _data.nLiqcaBeamColor; }
			set { _data.nLiqcaBeamColor = value; }
		}
		public uint nLiqcaJointColor
		{
			get { return _data.nLiqcaJointColor; }
			set { _data.nLiqcaJointColor = value; }
		}
		public uint nLiqcaMpcColor
		{
			get { return _data.nLiqcaMpcColor; }
			set { _data.nLiqcaMpcColor = value; }
		}
		public uint nSproTransparent
		{
			get { return _data.nSproTransparent; }
			set { _data.nSproTransparent = value; }
		}
		#endregion

		private string _name = string.Empty;
		/// <summary>
		/// 28, matching indices 0 to 27.
		/// </summary>
		private int _nCnt = 28;

		public T_DISP_GENERAL_SPRODISP_CS_WRAP(gdbAdapter.T_DISP_GENERAL_SPRODISP_CS src )
		{
			_data = new gdbAdapter.T_DISP_GENERAL_SPRODISP_CS();
			_data = src;
		}

		public T_DISP_GENERAL_SPRODISP_CS_WRAP()
		{
			_data = new gdbAdapter.T_DISP_GENERAL_SPRODISP_CS();
		}

		#region IWRObjectIndexor Member(s)
		/// <summary>
		/// Every member is uint, so a successful lookup returns a boxed uint. Only an unknown name
		/// returns a boxed int -1, and unboxing that as uint throws.
		/// </summary>
		public object this[ string strMember ]
		{
			get
			{
				switch( strMember )
				{
					case "nBeamColor":
						return _data.nBeamColor;
					case "nTrusColor":
						return _data.nTrusColor;
					case "nEmtrsColor":
						return _data.nEmtrsColor;
					case "nRbltColor":
						return _data.nRbltColor;
					case "nNailColor":
						return _data.nNailColor;
					case "nAnchColor":
						return _data.nAnchColor;
					case "nPileColor":
						return _data.nPileColor;
					case "nIntfColor":
						return _data.nIntfColor;
					case "nGgrdColor":
						return _data.nGgrdColor;
					case "nPsprColor":
						return _data.nPsprColor;
					case "nElnkColor":
						return _data.nElnkColor;
					case "nRlnkColor":
						return _data.nRlnkColor;
					case "nStrpLEMColor":
						return _data.nStrpLEMColor;
					case "nStrtLEMColor":
						return _data.nStrtLEMColor;
					case "nFlipBeamColor":
						return _data.nFlipBeamColor;
					case "nFlipLSpringColor":
						return _data.nFlipLSpringColor;
					case "nFlipNSpringColor":
						return _data.nFlipNSpringColor;
					case "nFlipJointColor":
						return _data.nFlipJointColor;
					case "nFlipDampColor":
						return _data.nFlipDampColor;
					case "nFlipGPileColor":
						return _data.nFlipGPileColor;
					case "nFlipMPCColor":
						return _data.nFlipMPCColor;
					case "nFlipNodalMassColor":
						return _data.nFlipNodalMassColor;
					case "nFlipVBoundColor":
						return _data.nFlipVBoundColor;
					case "nFlipFStructColor":
						return _data.nFlipFStructColor;
					case "nLiqcaBeamColor":
						return _data.nLiqcaBeamColor;
					case "nLiqcaJointColor":
						return _data.nLiqcaJointColor;
					case "nLiqcaMpcColor":
						return _data.nLiqcaMpcColor;
					case "nSproTransparent":
						return _data.nSproTransparent;
					default:
						return -1;
				}
			}
			set
			{
				// The cases are in a different order from the getter, but each of the 28 names is
				// handled once. Every value must be a boxed uint, and unknown names are ignored.
				switch( strMember )
				{
					case "nAnchColor":
						_data.nAnchColor = (uint)value;
						break;
					case "nBeamColor":
						_data.nBeamColor = (uint)value;
						break;
					case "nElnkColor":
						_data.nElnkColor = (uint)value;
						break;
					case "nEmtrsColor":
						_data.nEmtrsColor = (uint)value;
						break;
					case "nGgrdColor":
						_data.nGgrdColor = (uint)value;
						break;
					case "nIntfColor":
						_data.nIntfColor = (uint)value;
						break;
					case "nNailColor":
						_data.nNailColor = (uint)value;
						break;
					case "nPileColor":
						_data.nPileColor = (uint)value;
						break;
					case "nPsprColor":
						_data.nPsprColor = (uint)value;
						break;
					case "nRbltColor":
						_data.nRbltColor = (uint)value;
						break;
					case "nRlnkColor":
						_data.nRlnkColor = (uint)value;
						break;
					case "nSproTransparent":
						_data.nSproTransparent = (uint)value;
						break;
					case "nStrpLEMColor":
						_data.nStrpLEMColor = (uint)value;
						break;
					case "nStrtLEMColor":
						_data.nStrtLEMColor = (uint)value;
						break;
					case "nTrusColor":
						_data.nTrusColor = (uint)value;
						break;
					case "nFlipBeamColor":
						_data.nFlipBeamColor = (uint)value;
						break;
					case "nFlipLSpringColor":
						_data.nFlipLSpringColor = (uint)value;
						break;
					case "nFlipNSpringColor":
						_data.nFlipNSpringColor = (uint)value;
						break;
					case "nFlipJointColor":
						_data.nFlipJointColor = (uint)value;
						break;
					case "nFlipDampColor":
						_data.nFlipDampColor = (uint)value;
						break;
					case "nFlipGPileColor":
						_data.nFlipGPileColor = (uint)value;
						break;
					case "nFlipMPCColor":
						_data.nFlipMPCColor = (uint)value;
						break;
					case "nFlipNodalMassColor":
						_data.nFlipNodalMassColor = (uint)value;
						break;
					case "nFlipVBoundColor":
						_data.nFlipVBoundColor = (uint)value;
						break;
					case "nFlipFStructColor":
						_data.nFlipFStructColor = (uint)value;
						break;
					case "nLiqcaBeamColor":
						_data.nLiqcaBeamColor = (uint)value;
						break;
					case "nLiqcaJointColor":
						_data.nLiqcaJointColor = (uint)value;
						break;
					case "nLiqcaMpcColor":
						_data.nLiqcaMpcColor = (uint)value;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// The index order is fixed here: nRlnkColor is at 11, before nStrpLEMColor at 12, although
		/// the properties declare it after nStrtLEMColor. Adding a member needs a property, a case
		/// in both the getter and setter of the string indexer, an index here and a larger _nCnt.
		/// </summary>
		public string this[ int nIndex ]
		{
			get
			{
				switch( nIndex )
				{
					case 0:
						return "nBeamColor";
					case 1:
						return "nTrusColor";
					case 2:
						return "nEmtrsColor";
					case 3:
						return "nRbltColor";
					case 4:
						return "nNailColor";
					case 5:
						return "nAnchColor";
					case 6:
						return "nPileColor";
					case 7:
						return "nIntfColor";
					case 8:
						return "nGgrdColor";
					case 9:
						return "nPsprColor";
					case 10:
						return "nElnkColor";
					case 11:
						return "nRlnkColor";
					case 12:
						return "nStrpLEMColor";
					case 13:
						return "nStrtLEMColor";
					case 14:
						return "nFlipBeamColor";
					case 15:
						return "nFlipLSpringColor";
					case 16:
						return "nFlipNSpringColor";
					case 17:
						return "nFlipJointColor";
					case 18:
						return "nFlipDampColor";
					case 19:
						return "nFlipGPileColor";
					case 20:
						return "nFlipMPCColor";
					case 21:
						return "nFlipNodalMassColor";
					case 22:
						return "nFlipVBoundColor";
					case 23:
						return "nFlipFStructColor";
					case 24:
						return "nLiqcaBeamColor";
					case 25:
						return "nLiqcaJointColor";
					case 26:
						return "nLiqcaMpcColor";
					case 27:
						return "nSproTransparent";

					default:
						return string.Empty;
				}
			}
		}

		/// <summary>
		/// Resets the wrapped structure only; Name is untouched.
		/// </summary>
		public void Initialize()
		{
			_data.Initialize();
		}
		#endregion
	}

	#endregion
}
