/*
 * Holds one flat record with a uint ID, a Name string, 40 doubles, 8 ints and a second uint, IUST.
 * Because CTGLASS is a struct, assigning it or passing it by value copies every field, so changes
 * made to a copy do not reach the original.
 */
namespace CymeVio
{
    public struct CTGLASS
    {
        /// <summary>
        /// In default(CTGLASS), Name is the only reference field, so it starts as null while every
        /// numeric field starts at zero.
        /// </summary>
        public uint     ID;
        public string   Name;
        public double   v;
        public double   y;
        public double   pa;
        public double   Gma;
        public double   KLa;
        public double   KUa;
        public double   mg;
        public double   nk;
        public double   n;
        public double   c;
        public double   qf;
        public double   HMAX;
        public double   qp;
        public double   edcm;
        public double   yedc;
        public double   yed;
        public double   rk;
        public double   q1;
        public double   q2;
        public double   q4;
        public double   s1;
        public double   c1;
        public double   qus;
        public double   WKF;
        public double   Kx;
        public double   Ky;
        public int      IAABB;
        public double   FAABB;
        public double   AA;
        public double   BB;
        public double   PRO;
        public double   PRY;
        public double   WIDTH;
        public int      L;
        public int      LR;
        public int      joints;
        /// <summary>
        /// IUST is unsigned, unlike the eight int fields, so it cannot hold a negative value.
        /// </summary>
        public uint     IUST;
        public int      IRYL;
        public double   alphae;
        public double   betae;
        public int      IDLSW;
        public int      ITEMRD;
        public double   STOL;
        public double   hmaxL;
        public double   rkpp;
        public double   plk;
        public double   ry;
        public double   rmtmp;
        public int      I865SW;
    }
}
