/*
 * Holds one tile's data: id, reference, type, sizes, position, wall and angle. Setting Referencia
 * splits it on underscores into segments that Tipo4, Tipo5 and TipoDesplazamiento read by index,
 * so Referencia must be set before those are read. Setting AngleXY keeps the 90-degree flag in
 * step with the angle.
 */
using System;
using System.Linq;

namespace AsistCeramica.Classes.RandomCeramics
{
    public class Azulejo
    {
        private int _Id;
        private string _Referencia;
        /// <summary>
        /// Segments of Referencia split on "_"; empty segments are dropped, so "A__B" gives two
        /// segments and the later indices shift.
        /// </summary>
        private string[] _ValoresDeReferencia;
        private int _Tipo;
        private bool _EsMediaCeramica;
        private int _TotalCeramicaSerie;
        private double _DistRightWall;

        private double _DimX;
        private double _DimY;
        private double _DimZ;

        private double _PosX;
        private double _PosY;
        private double _PosZ;

        private double _AngleXY;
        private int _WallId;

        private int _TipoDesplazamiento;

        private bool _Randomizado;
        private string _Familia;

        private bool _EsCeramica90Grados;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Referencia
        {
            get { return _Referencia; }
            set
            {
                _Referencia = value;
                // A null or empty value leaves the previous segments in place, so they can then
                // disagree with Referencia.
                if (!string.IsNullOrEmpty(value))
                {
                    _ValoresDeReferencia = _Referencia.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);

                }
            }
        }

        public int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public bool EsMediaCeramica
        {
            get { return _EsMediaCeramica; }
            set { _EsMediaCeramica = value; }
        }

        public int TotalCeramicaSerie
        {
            get { return _TotalCeramicaSerie; }
            set { _TotalCeramicaSerie = value; }
        }

        public double DistRightWall
        {
            get { return _DistRightWall; }
            set { _DistRightWall = value; }
        }

        public double DimX
        {
            get
            {
                return _DimX;
            }
            set
            {
                _DimX = value;
            }
        }

        public double DimY
        {
            get
            {
                return _DimY;
            }
            set
            {
                _DimY = value;
            }
        }

        public double DimZ
        {
            get
            {
                return _DimZ;
            }
            set
            {
                _DimZ = value;
            }
        }

        public double PosX
        {
            get { return _PosX; }
            set { _PosX = value; }
        }

        public double PosY
        {
            get { return _PosY; }
            set { _PosY = value; }
        }

        public double PosZ
        {
            get { return _PosZ; }
            set { _PosZ = value; }
        }

        public int WallId
        {
            get { return _WallId; }
            set { _WallId = value; }
        }

        /// <summary>
        /// Needs at least two segments, or the index throws; compares segment 1 exactly, so "4"
        /// matches but "04" does not.
        /// </summary>
        public bool Tipo4
        {
            get { return _ValoresDeReferencia[1].Equals("4"); }
        }

        public bool Tipo5
        {
            get { return _ValoresDeReferencia[1].Equals("5"); }
        }

        public int TipoDesplazamiento
        {
            // Checks in order: segment 1 equal to "SD" gives Suelo without touching segment 4;
            // otherwise segment 4 must exist and is searched for MH, TH, MV, then TV, so
            // "X_1_A_B_MHTV" gives Media_Horizontal. A segment with none of these gives Error.
            get
            {
                if (_ValoresDeReferencia[1].Equals("SD"))
                    return (int)MovimientosPossibles.Suelo;

                if (_ValoresDeReferencia[4].Contains("MH"))
                    return (int)MovimientosPossibles.Media_Horizontal;

                if (_ValoresDeReferencia[4].Contains("TH"))
                    return (int)MovimientosPossibles.Tercio_Horizontal;

                if (_ValoresDeReferencia[4].Contains("MV"))
                    return (int)MovimientosPossibles.Media_Vertical;

                if (_ValoresDeReferencia[4].Contains("TV"))
                    return (int)MovimientosPossibles.Tercio_Vertical;

                return (int)MovimientosPossibles.Error;
            }

            set { _TipoDesplazamiento = value; }
        }

        public bool Randomizado
        {
            get { return _Randomizado; }
            set { _Randomizado = value; }
        }

        public string Familia
        {
            get { return _Familia; }
            set { _Familia = value; }
        }

        public double AngleXY
        {
            get { return _AngleXY; }
            set
            {
                _AngleXY = value;
                _EsCeramica90Grados = false;
                // Exact comparison, so 89.9999 leaves the flag false; each assignment recomputes
                // the flag and overwrites any value set directly through EsCeramica90Grados.
                if (_AngleXY == 90.0000)
                { _EsCeramica90Grados = true; }
            }
        }

        public bool EsCeramica90Grados
        {
            get { return _EsCeramica90Grados; }
            set { _EsCeramica90Grados = value; }
        }
    }
}
