/*
 * Represents one cell of a cMap grid: whether a screen exists there, which of its four sides link
 * onward, and whether it is completed. The neighbour methods follow a link into the parent's
 * mMapScreen, wrapping from one edge to the opposite one. HasCompletedNeighbour uses them to
 * decide whether Paint shows an unvisited cell. Save and Load handle the six flags in one fixed
 * order, which cMap relies on as it walks the grid.
 */
namespace Vok.Core.Training.BreakOut
{
    internal class cMapScreen {
        internal const int miREQ_VERSION = 40000;

        /// <summary>
        /// Needed by the neighbour methods, which read the parent map's grid and size.
        /// </summary>
        private cMap mParentMap;
        internal int miMapPosX;
        internal int miMapPosY;

        internal bool mbExisting;
        internal bool mbLeft;
        internal bool mbRight;
        internal bool mbUp;
        internal bool mbDown;

        internal bool mbCompleted;

        internal cMapScreen(cMap vParentMap, int viMapPosX, int viMapPosY)
        {
            mParentMap = vParentMap;
            miMapPosX = viMapPosX;
            miMapPosY = viMapPosY;
        }

        internal cMapScreen(cMap vParentMap, int viMapPosX, int viMapPosY, cDataReader vDrd)
        {
            mParentMap = vParentMap;
            miMapPosX = viMapPosX;
            miMapPosY = viMapPosY;
            Load(vDrd);
        }

        internal void Dispose()
        {
            mParentMap = null;
        }

        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(mbExisting);
            vDwr.Write(mbLeft);
            vDwr.Write(mbRight);
            vDwr.Write(mbUp);
            vDwr.Write(mbDown);
            vDwr.Write(mbCompleted);
        }

        private void Load(cDataReader vDrd)
        {
            mbExisting = vDrd.ReadBool();
            mbLeft = vDrd.ReadBool();
            mbRight = vDrd.ReadBool();
            mbUp = vDrd.ReadBool();
            mbDown = vDrd.ReadBool();
            mbCompleted = vDrd.ReadBool();
        }

        /// <summary>
        /// Null when this side has no link; from column 0 the link wraps to the last column of the
        /// same row.
        /// </summary>
        internal cMapScreen LeftNeighbour()
        {
            if (!mbLeft) {
                return null;
            } else {
                if (miMapPosX == 0) {
                    return mParentMap.mMapScreen[mParentMap.miSIZE_X - 1, miMapPosY];
                } else {
                    return mParentMap.mMapScreen[miMapPosX - 1, miMapPosY];
                }
            }
        }

        internal cMapScreen RightNeighbour()
        {
            if (!mbRight) {
                return null;
            } else {
                // At the last column the link wraps to column 0; the vertical methods below wrap
                // rows in the same way.
                if (miMapPosX + 1 == mParentMap.miSIZE_X) {
                    return mParentMap.mMapScreen[0, miMapPosY];
                } else {
                    return mParentMap.mMapScreen[miMapPosX + 1, miMapPosY];
                }
            }
        }

        internal cMapScreen TopNeighbour()
        {
            if (!mbUp) {
                return null;
            } else {
                if (miMapPosY == 0) {
                    return mParentMap.mMapScreen[miMapPosX, mParentMap.miSIZE_Y - 1];
                } else {
                    return mParentMap.mMapScreen[miMapPosX, miMapPosY - 1];
                }
            }
        }

        internal cMapScreen BottomNeighbour()
        {
            if (!mbDown) {
                return null;
            } else {
                if (miMapPosY + 1 == mParentMap.miSIZE_Y) {
                    return mParentMap.mMapScreen[miMapPosX, 0];
                } else {
                    return mParentMap.mMapScreen[miMapPosX, miMapPosY + 1];
                }
            }
        }

        /// <summary>
        /// Each neighbour call is guarded by its own flag, so it never takes the null branch. The
        /// link flags are set in pairs by SetLink, so the flags on both ends agree.
        /// </summary>
        internal bool HasCompletedNeighbour()
        {
            if (mbLeft && LeftNeighbour().mbCompleted) {
                return true;
            }
            if (mbRight && RightNeighbour().mbCompleted) {
                return true;
            }
            if (mbUp && TopNeighbour().mbCompleted) {
                return true;
            }
            if (mbDown && BottomNeighbour().mbCompleted) {
                return true;
            }
            return false;
        }
    }
}
