// Stand-in for the light sensor device of Windows.Devices.Sensors (no such device and no WinRT
// here). The reading comes from a setting on this machine: the environment variable
// CL3D_LICHTSENSOR names a text file that holds the illuminance in lux. Without the variable there
// is no sensor (GetDefault gives null). The file is read every 500 ms; a changed value raises
// ReadingChanged on a pool thread, as a real sensor does.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Windows.Devices.Sensors;

public sealed class LightSensorReading
{
	public float IlluminanceInLux { get; }

	internal LightSensorReading(float lux)
	{
		IlluminanceInLux = lux;
	}
}

public sealed class LightSensorReadingChangedEventArgs : EventArgs
{
	public LightSensorReading Reading { get; }

	internal LightSensorReadingChangedEventArgs(LightSensorReading reading)
	{
		Reading = reading;
	}
}

public sealed class LightSensor
{
	private readonly string Datei;
	private readonly Timer Abfrage;
	private float? Letzter_Wert;

	public event EventHandler<LightSensorReadingChangedEventArgs> ReadingChanged;

	private LightSensor(string datei)
	{
		Datei = datei;
		Abfrage = new Timer(_ => Lesen(), null, 0, 500);
	}

	public static LightSensor GetDefault()
	{
		string datei = Environment.GetEnvironmentVariable("CL3D_LICHTSENSOR");
		return string.IsNullOrEmpty(datei) ? null : new LightSensor(datei);
	}

	private void Lesen()
	{
		float wert;
		try
		{
			wert = float.Parse(File.ReadAllText(Datei).Trim(), CultureInfo.InvariantCulture);
		}
		catch (Exception)
		{
			return; // no readable value yet
		}
		if (Letzter_Wert == wert)
		{
			return;
		}
		Letzter_Wert = wert;
		ReadingChanged?.Invoke(this, new LightSensorReadingChangedEventArgs(new LightSensorReading(wert)));
	}
}
