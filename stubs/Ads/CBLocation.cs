// Stand-in for Chartboost's CBLocation, a named place in the game where an ad may show.
namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
