/*
 * Stores one highscore entry: the map's name and screen count, the player's name, the score, and a
 * start and a finish time. Save and Load write and read these six fields in the same fixed order.
 * Any change to one method needs the same change in the other, or existing files will read
 * wrongly.
 */
namespace Vok.Core.Training.BreakOut
{
    internal class cHighscoreEntry
    {
        internal const int miREQ_VERSION = 30000;

        internal string msMapName;
        internal int miMapScreenCount;
        internal string msPlayerName;
        internal double mdScore;
        internal System.DateTime mtDateStarted;
        internal System.DateTime mtDateFinished;

        /// <summary>
        /// cGame passes the map's creation time as the start time and the run's finish time as the
        /// end time.
        /// </summary>
        internal cHighscoreEntry(string vsMapName, int viMapScreenCount, string vsPlayerName, double vdScore, System.DateTime vtDataStarted, System.DateTime vtDateFinished)
        {
            this.msMapName = vsMapName;
            this.miMapScreenCount = viMapScreenCount;
            this.msPlayerName = vsPlayerName;
            this.mdScore = vdScore;
            this.mtDateStarted = vtDataStarted;
            this.mtDateFinished = vtDateFinished;
        }

        internal cHighscoreEntry(cDataReader vDrd)
        {
            this.Load(vDrd);
        }

        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(this.msMapName);
            vDwr.Write(this.miMapScreenCount);
            vDwr.Write(this.msPlayerName);
            vDwr.Write(this.mdScore);
            vDwr.Write(this.mtDateStarted);
            vDwr.Write(this.mtDateFinished);
        }

        private void Load(cDataReader vDrd)
        {
            this.msMapName = vDrd.ReadString();
            this.miMapScreenCount = vDrd.ReadInt32();
            this.msPlayerName = vDrd.ReadString();
            this.mdScore = vDrd.ReadDouble();
            this.mtDateStarted = vDrd.ReadDtm();
            this.mtDateFinished = vDrd.ReadDtm();
        }
    }
}
