namespace RensaTec.ElementExtentions.StorageClasses.CNC.DataClasses.Connections
{
    /// <summary>
    /// Predicates over CncConnectionType used to sort welds by what is joined; the sets overlap, so
    /// one value can satisfy several predicates and callers must not treat them as mutually
    /// exclusive.
    /// </summary>
    public static class CncConnectionTypeExtensions
    {
        /// <summary>
        /// Если  сваривается точка старта шпильки к пластине.
        /// SBE_PEL/SBE_PEN/SBE_PML/SBE_PMN
        /// </summary>
        public static bool IsStudStartPoint(this CncConnectionType cncConType)
        {
            // Only the four SBE_ values count; any other value, including one added to the enum
            // later, returns false.
            if (cncConType == CncConnectionType.SBE_PEL ||
                cncConType == CncConnectionType.SBE_PEN ||
                cncConType == CncConnectionType.SBE_PML ||
                cncConType == CncConnectionType.SBE_PMN)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Если  сваривается точка окончания шпильки к пластине.
        /// STE_PEL/STE_PEN/STE_PML/STE_PMN
        /// </summary>
        public static bool IsStudEndPoint(this CncConnectionType cncConType)
        {
            // Mirrors IsStudStartPoint with the STE_ values; the two sets share no member, so a
            // value is never both a stud start and a stud end.
            if (cncConType == CncConnectionType.STE_PEL ||
                cncConType == CncConnectionType.STE_PEN ||
                cncConType == CncConnectionType.STE_PML ||
                cncConType == CncConnectionType.STE_PMN)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Если сваривается пластина к какой - либо из точек шпильки
        /// SBE_PEL/SBE_PEN/STE_PEL/STE_PEN
        /// </summary>
        public static bool IsPlateOneOfEndPoints(this CncConnectionType cncConType)
        {
            // Overlaps both stud predicates: SBE_PEL and SBE_PEN are also stud start points,
            // STE_PEL and STE_PEN are also stud end points, while the PML/PMN variants are
            // excluded here.
            if (cncConType == CncConnectionType.SBE_PEL ||
                cncConType == CncConnectionType.SBE_PEN ||
                cncConType == CncConnectionType.STE_PEL ||
                cncConType == CncConnectionType.STE_PEN)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Если сваривается начало пластины к чему нибудь
        /// SM_PSEL/SM_PSEN
        /// </summary>
        public static bool IsPlateStartPoint(this CncConnectionType cncConType)
        {
            // Plate start and plate end use disjoint SM_ pairs; no SM_ value matches any
            // stud-to-plate predicate.
            if (cncConType == CncConnectionType.SM_PSEL ||
                cncConType == CncConnectionType.SM_PSEN)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Если сваривается конец пластины к чему нибудь
        /// SM_PEEL/SM_PEEN
        /// </summary>
        public static bool IsPlateEndPoint(this CncConnectionType cncConType)
        {
            if (cncConType == CncConnectionType.SM_PEEL ||
                cncConType == CncConnectionType.SM_PEEN)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Если сваривается начало шпильки к началу шпильки
        /// SM_SSEL/SM_SSEN
        /// </summary>
        public static bool IsStudWithStudStartPoint(this CncConnectionType cncConType)
        {
            // Stud-to-stud start and end sets are disjoint, so at most one of these two predicates
            // holds for a value.
            if (cncConType == CncConnectionType.SM_SSEL ||
                cncConType == CncConnectionType.SM_SSEN)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Если сваривается шпилька в конец шпильки
        /// SM_SEEL/SM_SEEN
        /// </summary>
        public static bool IsStudWithStudEndPoint(this CncConnectionType cncConType)
        {
            if (cncConType == CncConnectionType.SM_SEEL ||
                cncConType == CncConnectionType.SM_SEEN)
            {
                return true;
            }

            return false;
        }
    }
}
