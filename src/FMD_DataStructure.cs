/*
 * Defines two plain data holders, one for a hole and one for a part. Every field is public and
 * writable, and each constructor copies its five arguments into the matching fields without
 * checking ranges, nulls or units.
 */
namespace DRAVOLIX
{
    class FMD_Hole
    {
        public int HoleNo;
        public double Elevation;
        public double Degree;
        public double cxSize;
        public string Hole_Position;
        /// <summary>
        /// Arguments are stored in parameter order exactly as given, so a null or empty position
        /// string is kept as is.
        /// </summary>
        public FMD_Hole(int pHoleNo, double pElevation, double pDegree, double pcxSize, string pHole_Position)
        {
            HoleNo = pHoleNo; Elevation = pElevation; Degree = pDegree; cxSize = pcxSize; Hole_Position = pHole_Position;
        }
    }
    class FMD_Part
    {
        enum Part_Col { Style, P_DESC, P_DIAMETER, P_PARTTYPE, P_HEIGHT, Position_Type = 6 };
        public string P_DESC;
        public double P_DIAMETER;
        public string P_PARTTYPE;
        public double P_HEIGHT;
        public string Position_Type;
        public FMD_Part(string _P_DESC, double _P_DIAMETER, string _P_PARTTYPE, double _P_HEIGHT, string _Position_Type)
        {
            P_DESC = _P_DESC; P_DIAMETER = _P_DIAMETER; P_PARTTYPE = _P_PARTTYPE; P_HEIGHT = _P_HEIGHT; Position_Type = _Position_Type;
        }
    }
}
