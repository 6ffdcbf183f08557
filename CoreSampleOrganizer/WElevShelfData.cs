namespace Talrelor.DALLENOR
{
	/// <summary>
	/// What the sample organizer forms keep of one shelf position: the layout read from the plate
	/// configuration (id, LED index, shown shelf number, distances in mm) and the plate on it read
	/// from the plate status (type, samples left, height). A value type, so the forms fill the
	/// array elements in place.
	/// </summary>
	public struct WElevShelfData
	{
		/// <summary>PlatePosition of the configuration row; -1 when the position has none.</summary>
		public int m_ID;
		/// <summary>LEDIndex of the configuration row.</summary>
		public int m_LedLoc;
		/// <summary>The shelf number shown (PlatePosition + 2); null when the position has none.</summary>
		public string m_reference;
		public string m_plateType;
		public int m_samplesRemaining;
		/// <summary>Plate height; 0.1 or less means no plate.</summary>
		public float m_plateSize;
		/// <summary>ShelfDistance: where the elevator goes for this shelf.</summary>
		public float m_location;
		public float m_platetop;
		public float m_shelftop;
	}
}
