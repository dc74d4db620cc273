namespace Dbasic
{
	public partial class b4p
	{
		// The sub delegates kept in htSubs: every sub returns a string and takes 0 to 3 strings.
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a, string b);
		public delegate string del3(string a, string b, string c);
	}
}
