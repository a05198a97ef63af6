using System;
using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace DRALEDORRemote
{
    /// <summary>
    /// One row of the satellite grid, copied from a sat.entry.list item. The grid binds its columns
    /// to these properties by name.
    /// </summary>
    public class SatelliteItem
    {
        public bool Use { get; set; }
        public string Name { get; set; }
        public SatelliteLocation Location { get; set; }
        public string Pol { get; set; }
        public string Inclination { get; set; }
        public string ID { get; set; }
        public string TLE1 { get; set; }
        public string TLE2 { get; set; }
        public bool UserCreated { get; set; }

        public SatelliteItem(SatEntryList.Items entry)
        {
            Use = entry.m_Use.Value == 1;
            Name = entry.m_Name.getValue();
            Location = new SatelliteLocation(entry.m_Position.getValue());
            Pol = entry.m_Pol.getValue();
            Inclination = entry.m_Inclination.getValue();
            // The catalogue number as the TLE lines write it, five digits with leading zeros.
            ID = entry.m_Id.Value.ToString("D5");
            TLE1 = entry.m_Tleline1.getValue();
            TLE2 = entry.m_Tleline2.getValue();
            UserCreated = entry.m_User.Value == 1;
        }
    }

    /// <summary>
    /// An orbital position as the controller writes it, "&lt;degrees&gt; &lt;E|W&gt;". It prints as
    /// that text and sorts by signed longitude, west negative.
    /// </summary>
    public class SatelliteLocation : IComparable
    {
        public string Value { get; private set; }

        public SatelliteLocation(string value)
        {
            Value = value;
        }

        public double Longitude
        {
            get
            {
                String[] parts = (Value ?? "").Trim().Split(' ');
                double longitude;
                Double.TryParse(parts[0], out longitude);
                if (parts.Length > 1 && parts[1] == "W")
                    longitude *= -1;
                return longitude;
            }
        }

        public int CompareTo(object other)
        {
            return Longitude.CompareTo(((SatelliteLocation)other).Longitude);
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
