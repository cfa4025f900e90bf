/*
 * Records which of five keys are held down for each of two player slots. Press and release events
 * go through SetKey. With a single player, SetKey writes both slots, so code reading either slot
 * sees the same keys. Queries can read one slot or ask whether any slot has the key down, and
 * Clear resets everything.
 */
namespace Vok.Core.Training.BreakOut
{
    internal class cKeys
    {
        /// <summary>
        /// Must equal the number of nKey members, because the enum values index each player's bool
        /// array.
        /// </summary>
        internal const int miKEY_COUNT = 5;

        /// <summary>
        /// Always holds two slots, for players 0 and 1. A player index outside 0..1 throws.
        /// </summary>
        private cKeys.cKeysOfPlayer[] mKeysOfPlayer = new cKeys.cKeysOfPlayer[2];

        internal cKeys(cScreen vScreen)
        {
            for (int viPlayer = 0; viPlayer < 2; viPlayer++)
            {
                this.mKeysOfPlayer[viPlayer] = new cKeys.cKeysOfPlayer();
            }
        }

        internal void SetKeyPressed(cKeys.nKey veKey, cPlayers vPlayers, int viPlayer)
        {
            this.SetKey(veKey, true, vPlayers, viPlayer);
        }

        internal void SetKeyReleased(cKeys.nKey veKey, cPlayers vPlayers, int viPlayer)
        {
            this.SetKey(veKey, false, vPlayers, viPlayer);
        }

        /// <summary>
        /// The vPlayers argument is not read here; this reads the requested slot directly.
        /// </summary>
        internal bool GetKeyPressed(cKeys.nKey veKey, cPlayers vPlayers, int viPlayer)
        {
            return this.mKeysOfPlayer[viPlayer].mbKeyDown[(int)veKey];
        }

        /// <summary>
        /// With miNPlayer == 1 the key is written to both slots no matter which slot is given, so
        /// single-player keys work for either position. With any other count, only the given slot
        /// changes.
        /// </summary>
        private void SetKey(cKeys.nKey veKey, bool vbValue, cPlayers vPlayers, int viPlayer)
        {
            if (vPlayers.miNPlayer == 1)
            {
                // Bei nur einem Spieler wirkt die Taste für beide Positionen.
                for (int viPlayer_i = 0; viPlayer_i < 2; viPlayer_i++)
                {
                    this.mKeysOfPlayer[viPlayer_i].mbKeyDown[(int)veKey] = vbValue;
                }
            }
            else
            {
                this.mKeysOfPlayer[viPlayer].mbKeyDown[(int)veKey] = vbValue;
            }
        }

        /// <summary>
        /// True as soon as either slot has the key down. The loop stops at the first match.
        /// </summary>
        internal bool GetKeyOfAnyPlayer(cKeys.nKey veKey)
        {
            bool vbRetVal = false;

            for (int viPlayer = 0; viPlayer < 2; viPlayer++)
            {
                if (this.mKeysOfPlayer[viPlayer].mbKeyDown[(int)veKey])
                {
                    vbRetVal = true;
                    break;
                }
            }

            return vbRetVal;
        }

        internal void Clear()
        {
            for (int viPlayer = 0; viPlayer < 2; viPlayer++)
            {
                this.mKeysOfPlayer[viPlayer].Clear();
            }
        }

        /// <summary>
        /// The enum values 0 to 4 index each slot's array, so their order and count must match
        /// miKEY_COUNT.
        /// </summary>
        internal enum nKey
        {
            Up,
            Down,
            Left,
            Right,
            Fire
        }

        private class cKeysOfPlayer
        {
            internal void Clear()
            {
                for (int viKey = 0; viKey < cKeys.miKEY_COUNT; viKey++)
                {
                    this.mbKeyDown[viKey] = false;
                }
            }

            internal bool[] mbKeyDown = new bool[miKEY_COUNT];
        }
    }
}
