using System;
using System.IO;
using System.Media;

namespace jkDSound
{
    /// <summary>
    /// Klangerzeugung: die Klänge werden im Speicher erzeugt und mit System.Media.SoundPlayer gespielt.
    /// </summary>
    [CLSCompliant(true)]
    public class DIRECTSOUND
    {
        /// <summary>Wahr, wenn Klänge ausgegeben werden können.</summary>
        public bool DS_Ausg;
        /// <summary>Anzahl der Klänge.</summary>
        public int Klangdateien;
        /// <summary>Die Klangdaten (WAV im Speicher), je Klang einer.</summary>
        public MemoryStream[] Sounds;
        /// <summary>Die Abspieler, je Klang einer.</summary>
        public SoundPlayer[] MMSoundPlayer;

        public DIRECTSOUND(zenraTra.BASIS_GLOBALS BasisGlobals, CL3D.CLIFE3D_GLOBALS CLife3DGlobals, IntPtr Fenster, int Themen, int Klaenge, int Puffer)
        {
            Klangdateien = Klaenge;
            Sounds = new MemoryStream[Klaenge];
            MMSoundPlayer = new SoundPlayer[Klaenge];
            // open: issue #7
        }

        /// <summary>Beendet den Klang n (ab 1).</summary>
        public void Stop_Sound(int n)
        {
            MMSoundPlayer[n - 1]?.Stop();
        }
    }
}
