namespace Vok.Core.VF
{

    internal class cRemoveAudStat
    {

        //remove statistics of single remove

        internal int miRefsFound = 0;
        internal int miRefsRemoved = 0; //references to removed category removed

        /// <summary>
        /// Resets both counters so the same instance can collect statistics for the next remove.
        /// </summary>
        internal void Clear()
        {
            miRefsFound = 0;
            miRefsRemoved = 0;
        }

    } //class cRemoveAudStat
} //ns
