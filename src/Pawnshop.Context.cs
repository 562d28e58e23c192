namespace VelmeRix.NoUmbrellasAllowed
{
	using Microsoft.FSharp.Core;

	public static partial class Pawnshop
	{
		/// <summary>
		/// Sets the flag to "true"; isContextTrue reads it back.
		/// </summary>
		public static DomainTypes.Pawnshop setContextTrue(string @string, DomainTypes.Pawnshop p)
		{
			return GeneralUtils.saveGlobalVar(@string, "true", p);
		}

		public static DomainTypes.Pawnshop setContextfalse(string @string, DomainTypes.Pawnshop p)
		{
			return GeneralUtils.saveGlobalVar(@string, "false", p);
		}

		/// <summary>
		/// The number of the current generated haggle, kept in genHaggleNum; 0 before the first.
		/// </summary>
		public static int getGenHaggleNum(DomainTypes.Pawnshop p)
		{
			return GeneralUtils.getIntGlobalVar0("genHaggleNum", p);
		}

		internal sealed partial class EstateDelta
		{
			public override int Invoke(int a, int b)
			{
				return b - a;
			}
		}

		internal sealed partial class IgnoreInven<T>
		{
			public override Unit Invoke(T x)
			{
				return null;
			}
		}
	}
}
