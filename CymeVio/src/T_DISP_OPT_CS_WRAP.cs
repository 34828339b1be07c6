/*
 * Wraps one T_DISP_OPT_CS record together with a child wrapper for each of its parts: five display
 * groups, plus one wrapper per Load label and per Boundary label. The record in _data and the
 * children are kept in step by copying. Getters pull each child's CS into _data before returning,
 * and setters store the new value and push it down into the children. Each child is named from
 * DISP_ID by consecutive position: view, geometry, node, element, spro, then loads, then
 * boundaries. The string indexer walks that same order.
 */
using System.Collections.Generic;
using gdbAdapter;


    namespace CymeVio
    {
        internal class T_DISP_OPT_CS_WRAP : IWRObjectIndexer
        {
            /// <summary>
            /// The wrapped record. Every part getter and setter reads or writes it, and both
            /// constructors assign it.
            /// </summary>
            T_DISP_OPT_CS _data;

            #region Members
            /// <summary>
            /// One wrapper per entry of _data.Boundary as it stood at construction. Loops over
            /// _data.Boundary use this list's count, so _data.Boundary must hold at least that many
            /// entries.
            /// </summary>
            private List<T_DISP_LABEL_CS_WRAP> _Boundary = new List<T_DISP_LABEL_CS_WRAP>();
            /// <summary>
            /// Same rule as _Boundary, applied to _data.Load.
            /// </summary>
            private List<T_DISP_LABEL_CS_WRAP> _Load = new List<T_DISP_LABEL_CS_WRAP>();
            private T_DISP_GENERAL_ELEMDISP_CS_WRAP _ElemDisplay;
            private T_DISP_GENERAL_GEOMDISP_CS_WRAP _GeomDisplay;
            private T_DISP_GENERAL_NODEDISP_CS_WRAP _NodeDisplay;
            private T_DISP_GENERAL_SPRODISP_CS_WRAP _SproDisplay;
            private T_DISP_GENERAL_VIEWDISP_CS_WRAP _ViewDisplay;
            #endregion

            /// <summary>
            /// Total number of DISP_ID captions, not the number of children here. It does not
            /// change with how many Load or Boundary entries exist.
            /// </summary>
            public int MemberCount
            {
                get { return DISP_ID.INSTANCE.NameCount; }
            }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            private string _name = string.Empty;

            public T_DISP_OPT_CS CS
            {
                // Pulls every child's current CS into _data before returning it, so edits made
                // through the WR properties or the string indexer appear here. Loads and
                // boundaries are copied by position, up to the wrapper counts.
                get
                {
                    _data.ViewDisplay = _ViewDisplay.CS;
                    _data.GeomDisplay = _GeomDisplay.CS;
                    _data.NodeDisplay = _NodeDisplay.CS;
                    _data.ElemDisplay = _ElemDisplay.CS;
                    _data.SproDisplay = _SproDisplay.CS;
                    for (int i = 0, ni = _Load.Count; i < ni; i++)
                        _data.Load[i] = _Load[i].CS;
                    for (int i = 0, ni = _Boundary.Count; i < ni; i++)
                        _data.Boundary[i] = _Boundary[i].CS;
                    return _data;
                }
                // Stores the new record and pushes each part into its child wrapper. The loops
                // read value's Load and Boundary lists up to the existing wrapper counts. A
                // shorter list throws ArgumentOutOfRangeException partway through, and extra
                // entries in a longer list get no wrapper.
                set
                {
                    _data = value;
                    _ViewDisplay.CS = _data.ViewDisplay;
                    _GeomDisplay.CS = _data.GeomDisplay;
                    _NodeDisplay.CS = _data.NodeDisplay;
                    _ElemDisplay.CS = _data.ElemDisplay;
                    _SproDisplay.CS = _data.SproDisplay;
                    for (int i = 0, ni = _Load.Count; i < ni; i++)
                        _Load[i].CS = _data.Load[i];
                    for (int i = 0, ni = _Boundary.Count; i < ni; i++)
                        _Boundary[i].CS = _data.Boundary[i];
                }
            }

            public List<T_DISP_LABEL_CS> Boundary
            {
                // Same pull-then-return as CS, limited to the boundary labels. The list returned
                // is the one held by _data.
                get
                {
                    for (int i = 0, ni = _Boundary.Count; i < ni; i++)
                        _data.Boundary[i] = _Boundary[i].CS;
                    return _data.Boundary;
                }
                // Replaces _data.Boundary, then copies entries 0 to _Boundary.Count - 1 into the
                // existing wrappers. The number of wrappers does not change.
                set
                {
                    _data.Boundary = value;
                    for (int i = 0, ni = _Boundary.Count; i < ni; i++)
                        _Boundary[i].CS = _data.Boundary[i];
                }
            }

            public T_DISP_GENERAL_ELEMDISP_CS ElemDisplay
            {
                // ElemDisplay, GeomDisplay, NodeDisplay, SproDisplay and ViewDisplay all follow
                // this pattern. The getter refreshes _data from the child wrapper first, and the
                // setter writes _data and then the child.
                get
                {
                    _data.ElemDisplay = _ElemDisplay.CS;
                    return _data.ElemDisplay;
                }
                set
                {
                    _data.ElemDisplay = value;
                    _ElemDisplay.CS = _data.ElemDisplay;
                }
            }

            public T_DISP_GENERAL_GEOMDISP_CS GeomDisplay
            {
                get
                {
                    _data.GeomDisplay = _GeomDisplay.CS;
                    return _data.GeomDisplay;
                }
                set
                {
                    _data.GeomDisplay = value;
                    _GeomDisplay.CS = _data.GeomDisplay;
                }
            }

            public List<T_DISP_LABEL_CS> Load
            {
                get
                {
                    for (int i = 0, ni = _Load.Count; i < ni; i++)
                        _data.Load[i] = _Load[i].CS;
                    return _data.Load;
                }
                set
                {
                    _data.Load = value;
                    for (int i = 0, ni = _Load.Count; i < ni; i++)
                        _Load[i].CS = _data.Load[i];
                }
            }

            public T_DISP_GENERAL_NODEDISP_CS NodeDisplay
            {
                get
                {
                    _data.NodeDisplay = _NodeDisplay.CS;
                    return _data.NodeDisplay;
                }
                set
                {
                    _data.NodeDisplay = value;
                    _NodeDisplay.CS = _data.NodeDisplay;
                }
            }

            public T_DISP_GENERAL_SPRODISP_CS SproDisplay
            {
                get
                {
                    _data.SproDisplay = _SproDisplay.CS;
                    return _data.SproDisplay;
                }
                set
                {
                    _data.SproDisplay = value;
                    _SproDisplay.CS = _data.SproDisplay;
                }
            }

            public T_DISP_GENERAL_VIEWDISP_CS ViewDisplay
            {
                get
                {
                    _data.ViewDisplay = _ViewDisplay.CS;
                    return _data.ViewDisplay;
                }
                set
                {
                    _data.ViewDisplay = value;
                    _ViewDisplay.CS = _data.ViewDisplay;
                }
            }

            public List<T_DISP_LABEL_CS_WRAP> WRBoundary
            {
                // Returns the live wrapper list. Edits to its items reach _data.Boundary only when
                // Boundary or CS is next read.
                get
                {
                    return _Boundary;
                }
                set
                {
                    // Replacing the list changes which wrappers back the boundary labels. Each new
                    // wrapper's CS is copied into _data.Boundary at the same position, which
                    // throws if the new list is longer than _data.Boundary.
                    _Boundary = value;
                    for (int i = 0, ni = _Boundary.Count; i < ni; i++)
                        _data.Boundary[i] = _Boundary[i].CS;
                }
            }

            public T_DISP_GENERAL_ELEMDISP_CS_WRAP WRElemDisplay
            {
                get
                {
                    return _ElemDisplay;
                }
                // Swaps in a different element wrapper and immediately copies its CS into _data,
                // unlike the string indexer's setter, which only swaps.
                set
                {
                    _ElemDisplay = value;
                    _data.ElemDisplay = _ElemDisplay.CS;
                }
            }

            public T_DISP_GENERAL_GEOMDISP_CS_WRAP WRGeomDisplay
            {
                get
                {
                    return _GeomDisplay;
                }
                set
                {
                    _GeomDisplay = value;
                    _data.GeomDisplay = _GeomDisplay.CS;
                }
            }

            public List<T_DISP_LABEL_CS_WRAP> WRLoad
            {
                get
                {
                    return _Load;
                }
                set
                {
                    _Load = value;
                    for (int i = 0, ni = _Load.Count; i < ni; i++)
                        _data.Load[i] = _Load[i].CS;
                }
            }

            public T_DISP_GENERAL_NODEDISP_CS_WRAP WRNodeDisplay
            {
                get
                {
                    return _NodeDisplay;
                }
                set
                {
                    _NodeDisplay = value;
                    _data.NodeDisplay = _NodeDisplay.CS;
                }
            }

            public T_DISP_GENERAL_SPRODISP_CS_WRAP WRSproDisplay
            {
                get
                {
                    return _SproDisplay;
                }
                set
                {
                    _SproDisplay = value;
                    _data.SproDisplay = _SproDisplay.CS;
                }
            }

            public T_DISP_GENERAL_VIEWDISP_CS_WRAP WRViewDisplay
            {
                get
                {
                    return _ViewDisplay;
                }
                set
                {
                    _ViewDisplay = value;
                    _data.ViewDisplay = _ViewDisplay.CS;
                }
            }

            public object this[string strMember]
            {
                get
                {
                    // Walks the children in constructor order, comparing strMember with DISP_ID's
                    // caption at the matching position: 0 to 4 for the five display groups, then
                    // one position per load, then one per boundary. Example with 2 loads:
                    // positions 5 and 6 are the loads, and boundaries start at 7.
                    int nIndex = 0;
                    if (strMember == DISP_ID.INSTANCE[nIndex++])
                        return _ViewDisplay;
                    if (strMember == DISP_ID.INSTANCE[nIndex++])
                        return _GeomDisplay;
                    if (strMember == DISP_ID.INSTANCE[nIndex++])
                        return _NodeDisplay;
                    if (strMember == DISP_ID.INSTANCE[nIndex++])
                        return _ElemDisplay;
                    if (strMember == DISP_ID.INSTANCE[nIndex++])
                        return _SproDisplay;
                    for (int i = 0, ni = _Load.Count; i < ni; i++)
                        if (strMember == DISP_ID.INSTANCE[nIndex++])
                            return _Load[i];
                    // Boundary positions continue where the loads stopped, so they match the names
                    // given in the constructor only while _Load keeps its constructed length. When
                    // nothing matches, the getter returns the boxed int -1 rather than null.
                    for (int i = 0, ni = _Boundary.Count; i < ni; i++)
                        if (strMember == DISP_ID.INSTANCE[nIndex++])
                            return _Boundary[i];

                    // verify failed
                    return -1;
                }
                set
                {
                    // Uses the same positional walk as the getter but only replaces the matched
                    // wrapper. _data is untouched until a later getter pulls from the new wrapper.
                    // With no match, nothing changes, and a value of another type makes the cast
                    // throw InvalidCastException.
                    int nIndex = 0;
                    if (strMember == DISP_ID.INSTANCE[nIndex++])
                    {
                        _ViewDisplay = (T_DISP_GENERAL_VIEWDISP_CS_WRAP)value;
                        return;
                    }
                    if (strMember == DISP_ID.INSTANCE[nIndex++])
                    {
                        _GeomDisplay = (T_DISP_GENERAL_GEOMDISP_CS_WRAP)value;
                        return;
                    }
                    if (strMember == DISP_ID.INSTANCE[nIndex++])
                    {
                        _NodeDisplay = (T_DISP_GENERAL_NODEDISP_CS_WRAP)value;
                        return;
                    }
                    if (strMember == DISP_ID.INSTANCE[nIndex++])
                    {
                        _ElemDisplay = (T_DISP_GENERAL_ELEMDISP_CS_WRAP)value;
                        return;
                    }
                    if (strMember == DISP_ID.INSTANCE[nIndex++])
                    {
                        _SproDisplay = (T_DISP_GENERAL_SPRODISP_CS_WRAP)value;
                        return;
                    }
                    for (int i = 0, ni = _Load.Count; i < ni; i++)
                        if (strMember == DISP_ID.INSTANCE[nIndex++])
                        {
                            _Load[i] = (T_DISP_LABEL_CS_WRAP)value;
                            return;
                        }
                    for (int i = 0, ni = _Boundary.Count; i < ni; i++)
                        if (strMember == DISP_ID.INSTANCE[nIndex++])
                        {
                            _Boundary[i] = (T_DISP_LABEL_CS_WRAP)value;
                            return;
                        }
                }
            }

            /// <summary>
            /// Delegates to DISP_ID's positional lookup, so an index yields the same caption that
            /// was used to name the child at that position.
            /// </summary>
            public string this[int nIndex]
            {
                get
                {
                    return DISP_ID.INSTANCE[nIndex];
                }
            }


            #region Constructor
            /// <summary>
            /// Wraps an existing record. Names come from one running position counter shared across
            /// the five groups, the loads and the boundaries.
            /// </summary>
            public T_DISP_OPT_CS_WRAP(T_DISP_OPT_CS src)
            {
                int nIndex = 0;
                _data = new T_DISP_OPT_CS();
                _data = src;

                _ViewDisplay = new T_DISP_GENERAL_VIEWDISP_CS_WRAP(_data.ViewDisplay);
                _ViewDisplay.Name = DISP_ID.INSTANCE[nIndex++];
                _GeomDisplay = new T_DISP_GENERAL_GEOMDISP_CS_WRAP(_data.GeomDisplay);
                _GeomDisplay.Name = DISP_ID.INSTANCE[nIndex++];
                _NodeDisplay = new T_DISP_GENERAL_NODEDISP_CS_WRAP(_data.NodeDisplay);
                _NodeDisplay.Name = DISP_ID.INSTANCE[nIndex++];
                _ElemDisplay = new T_DISP_GENERAL_ELEMDISP_CS_WRAP(_data.ElemDisplay);
                _ElemDisplay.Name = DISP_ID.INSTANCE[nIndex++];
                _SproDisplay = new T_DISP_GENERAL_SPRODISP_CS_WRAP(_data.SproDisplay);
                _SproDisplay.Name = DISP_ID.INSTANCE[nIndex++];
                // Creates one wrapper per load in src and names it with the next position. A
                // position with no DISP_ID entry gives the wrapper an empty string as Name.
                foreach (T_DISP_LABEL_CS tdlc in _data.Load)
                {
                    _Load.Add(new T_DISP_LABEL_CS_WRAP(tdlc));
                    _Load[_Load.Count - 1].Name = DISP_ID.INSTANCE[nIndex++];
                }
                foreach (T_DISP_LABEL_CS tdlc in _data.Boundary)
                {
                    _Boundary.Add(new T_DISP_LABEL_CS_WRAP(tdlc));
                    _Boundary[_Boundary.Count - 1].Name = DISP_ID.INSTANCE[nIndex++];
                }
            }

            /// <summary>
            /// Builds the same structure over a freshly created record, so the number of load and
            /// boundary wrappers is whatever the new T_DISP_OPT_CS's lists hold.
            /// </summary>
            public T_DISP_OPT_CS_WRAP()
            {
                int nIndex = 0;
                _data = new T_DISP_OPT_CS();
                _ViewDisplay = new T_DISP_GENERAL_VIEWDISP_CS_WRAP(_data.ViewDisplay);
                _ViewDisplay.Name = DISP_ID.INSTANCE[nIndex++];
                _GeomDisplay = new T_DISP_GENERAL_GEOMDISP_CS_WRAP(_data.GeomDisplay);
                _GeomDisplay.Name = DISP_ID.INSTANCE[nIndex++];
                _NodeDisplay = new T_DISP_GENERAL_NODEDISP_CS_WRAP(_data.NodeDisplay);
                _NodeDisplay.Name = DISP_ID.INSTANCE[nIndex++];
                _ElemDisplay = new T_DISP_GENERAL_ELEMDISP_CS_WRAP(_data.ElemDisplay);
                _ElemDisplay.Name = DISP_ID.INSTANCE[nIndex++];
                _SproDisplay = new T_DISP_GENERAL_SPRODISP_CS_WRAP(_data.SproDisplay);
                _SproDisplay.Name = DISP_ID.INSTANCE[nIndex++];
                foreach (T_DISP_LABEL_CS tdlc in _data.Load)
                {
                    _Load.Add(new T_DISP_LABEL_CS_WRAP(tdlc));
                    _Load[_Load.Count - 1].Name = DISP_ID.INSTANCE[nIndex++];
                }
                foreach (T_DISP_LABEL_CS tdlc in _data.Boundary)
                {
                    _Boundary.Add(new T_DISP_LABEL_CS_WRAP(tdlc));
                    _Boundary[_Boundary.Count - 1].Name = DISP_ID.INSTANCE[nIndex++];
                }
            }

            /// <summary>
            /// Resets the record through its own Initialize, then pushes the reset values into the
            /// existing child wrappers. Wrapper counts and Names stay as built, so the reset lists
            /// must still have at least as many entries as there are wrappers.
            /// </summary>
            public void Initialize()
            {
                _data.Initialize();
                _ViewDisplay.CS = _data.ViewDisplay;
                _GeomDisplay.CS = _data.GeomDisplay;
                _NodeDisplay.CS = _data.NodeDisplay;
                _ElemDisplay.CS = _data.ElemDisplay;
                _SproDisplay.CS = _data.SproDisplay;
                for (int i = 0, ni = _Load.Count; i < ni; i++)
                    _Load[i].CS = _data.Load[i];
                for (int i = 0, ni = _Boundary.Count; i < ni; i++)
                    _Boundary[i].CS = _data.Boundary[i];
            }
            #endregion
        }
    }
