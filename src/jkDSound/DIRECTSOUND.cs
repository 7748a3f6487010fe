using System;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;

namespace jkDSound
{
    /// <summary>
    /// Klangerzeugung: die Klänge werden im Speicher erzeugt (WAV, 16 Bit mono) und mit System.Media.SoundPlayer gespielt.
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
        /// <summary>Klangthema (1 ... Themen) der erzeugten Klänge.</summary>
        public int Thema;

        /// <summary>Länge eines Klanges in ms; ein Klang, der noch tönt, wird nicht neu begonnen.</summary>
        public const int Klanglaenge = 1000;
        private const int Abtastrate = 22050;

        private readonly int Themen;
        /// <summary>Environment.TickCount, bis zu dem der Klang tönt, und ob er gestartet und nicht beendet ist.</summary>
        private readonly int[] Spielende;
        private readonly bool[] Gestartet;
        /// <summary>Lautstärken, mit denen die Klänge erzeugt sind.</summary>
        private int[] Erzeugt_mit;

        // Je Thema: Tonleiter (Halbtonschritte einer Oktave), Grundton in Hz und Klangfarbe (Teiltöne: Frequenzfaktor, Anteil).
        private static readonly int[][] Tonleitern =
        {
            new[] { 0, 2, 4, 5, 7, 9, 11 },                       // 1 Dur, Sinus mit Oktave
            new[] { 0, 2, 4, 7, 9 },                              // 2 Pentatonik, weich
            new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 },       // 3 chromatisch, hohl wie eine Klarinette
            new[] { 0, 2, 4, 6, 8, 10 }                           // 4 Ganztonleiter, glockenartig
        };
        private static readonly double[] Grundtoene = { 261.63, 130.81, 220.0, 130.81 };
        private static readonly double[][] Teiltoene =
        {
            new[] { 1.0, 1.0, 2.0, 0.3 },
            new[] { 1.0, 1.0, 3.0, 0.11, 5.0, 0.04 },
            new[] { 1.0, 1.0, 3.0, 0.5, 5.0, 0.3, 7.0, 0.15 },
            new[] { 1.0, 1.0, 2.76, 0.5, 5.4, 0.25 }
        };

        [DllImport("libasound.so.2")]
        private static extern int snd_pcm_open(out IntPtr pcm, string name, int stream, int mode);
        [DllImport("libasound.so.2")]
        private static extern int snd_pcm_close(IntPtr pcm);

        public DIRECTSOUND(zenraTra.BASIS_GLOBALS BasisGlobals, CL3D.CLIFE3D_GLOBALS CLife3DGlobals, IntPtr Fenster, int Themen, int Klaenge, int Puffer)
        {
            Klangdateien = Klaenge;
            this.Themen = Math.Max(1, Math.Min(Themen, Tonleitern.Length));
            Sounds = new MemoryStream[Klaenge];
            MMSoundPlayer = new SoundPlayer[Klaenge];
            Spielende = new int[Klaenge];
            Gestartet = new bool[Klaenge];
            try
            {
                DS_Ausg = Ausgabegeraet() && Klaenge_erzeugen(1, CLife3DGlobals.ClSoundsLautstaerke);
            }
            catch (Exception ex)
            {
                DS_Ausg = false;
                _ = BasisGlobals.BPrj?.Ausnahmeprotokollierung(ex, false);
            }
        }

        /// <summary>Prüft, ob es ein Ausgabegerät gibt. Unter Mono spielt SoundPlayer über das ALSA-Gerät "default";
        /// fehlt es, nimmt Mono einen stummen Abspieler, der nie endet und einen Prozessorkern belegt.</summary>
        private static bool Ausgabegeraet()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return true;
            }
            try
            {
                // 0 = SND_PCM_STREAM_PLAYBACK, 1 = SND_PCM_NONBLOCK (ein belegtes Gerät hält nicht auf)
                if (snd_pcm_open(out IntPtr pcm, "default", 0, 1) < 0)
                {
                    return false;
                }
                _ = snd_pcm_close(pcm);
                return true;
            }
            catch (Exception)
            {
                // keine libasound.so.2
                return false;
            }
        }

        /// <summary>Erzeugt die Klänge des Themas (1 ... 4); Lautstärken in hundertstel dB (-1000000 ... 0) je Klang.
        /// Sind sie schon so erzeugt, bleiben sie.</summary>
        public bool Klaenge_erzeugen(int KlThema, int[] Lautstaerken)
        {
            KlThema = Math.Max(1, Math.Min(KlThema, Themen));
            Lautstaerken ??= new int[Klangdateien];
            if (KlThema == Thema && Sounds[0] != null && Erzeugt_mit != null && Erzeugt_mit.SequenceEqual(Lautstaerken))
            {
                return true;
            }
            for (int i = 0; i < Klangdateien; i++)
            {
                Stop_Sound(i + 1);
                MMSoundPlayer[i]?.Dispose();
                Sounds[i]?.Dispose();
                Sounds[i] = Klang(KlThema - 1, i, i < Lautstaerken.Length ? Lautstaerken[i] : 0);
                MMSoundPlayer[i] = new SoundPlayer(Sounds[i]);
                MMSoundPlayer[i].Load();
            }
            Thema = KlThema;
            Erzeugt_mit = (int[])Lautstaerken.Clone();
            return true;
        }

        /// <summary>Ein Klang als WAV: Ton i der Tonleiter des Themas, kurz angeschlagen und abklingend.</summary>
        private static MemoryStream Klang(int T, int i, int Lautstaerke)
        {
            int[] Leiter = Tonleitern[T];
            double f = Grundtoene[T] * Math.Pow(2, (Leiter[i % Leiter.Length] + 12 * (i / Leiter.Length)) / 12.0);
            double[] Teile = Teiltoene[T];
            double Summe = 0;
            for (int k = 0; k < Teile.Length; k += 2)
            {
                Summe += Teile[k + 1];
            }
            // hundertstel dB → Amplitude: 10^(dB / 20)
            double Pegel = 0.5 * 32767 / Summe * Math.Pow(10, Math.Max(Lautstaerke, -1000000) / 2000.0);
            int n = Abtastrate * Klanglaenge / 1000;

            var Daten = new MemoryStream(44 + 2 * n);
            var W = new BinaryWriter(Daten);
            W.Write(0x46464952); W.Write(36 + 2 * n); W.Write(0x45564157);   // "RIFF", Länge, "WAVE"
            W.Write(0x20746D66); W.Write(16); W.Write((short)1); W.Write((short)1); // "fmt ", PCM, mono
            W.Write(Abtastrate); W.Write(2 * Abtastrate); W.Write((short)2); W.Write((short)16);
            W.Write(0x61746164); W.Write(2 * n);                               // "data"
            for (int j = 0; j < n; j++)
            {
                double t = (double)j / Abtastrate;
                double Huelle = Math.Min(1, t / 0.01) * Math.Exp(-4 * t) * Math.Min(1, (n - j) / (0.02 * Abtastrate));
                double Wert = 0;
                for (int k = 0; k < Teile.Length; k += 2)
                {
                    if (f * Teile[k] < Abtastrate / 2)
                    {
                        Wert += Teile[k + 1] * Math.Sin(2 * Math.PI * f * Teile[k] * t);
                    }
                }
                W.Write((short)(Pegel * Huelle * Wert));
            }
            W.Flush();
            Daten.Position = 0;
            return Daten;
        }

        /// <summary>Spielt den Klang n (ab 1); falsch, wenn er nicht gespielt werden kann oder noch tönt.</summary>
        public bool Play_Sound(int n)
        {
            if (!DS_Ausg || n < 1 || n > Klangdateien || MMSoundPlayer[n - 1] == null || Spielt(n))
            {
                return false;
            }
            MMSoundPlayer[n - 1].Play();
            Spielende[n - 1] = unchecked(Environment.TickCount + Klanglaenge);
            Gestartet[n - 1] = true;
            return true;
        }

        /// <summary>Wahr, solange der Klang n (ab 1) tönt.</summary>
        public bool Spielt(int n)
        {
            return Gestartet[n - 1] && unchecked(Environment.TickCount - Spielende[n - 1]) < 0;
        }

        /// <summary>Beendet den Klang n (ab 1).</summary>
        public void Stop_Sound(int n)
        {
            MMSoundPlayer[n - 1]?.Stop();
            Gestartet[n - 1] = false;
        }
    }
}
