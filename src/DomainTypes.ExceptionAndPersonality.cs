/*
 * Gives CoreException value equality based on its Data0 string and declares the Personality
 * enumeration. The object overload narrows its argument to Exception and passes it to the typed
 * overload, which then requires a CoreException.
 */
namespace VelmeRix.NoUmbrellasAllowed
{
    public static partial class DomainTypes
    {
        public partial class CoreException : global::System.Exception, global::System.Collections.IStructuralEquatable
        {
            public bool Equals(global::System.Exception obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // A plain Exception fails this type test and is unequal even with a
                        // matching message. Data0 is compared with String.Equals, which is
                        // ordinal, and two null Data0 values count as equal.
                        if (global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<global::VelmeRix.NoUmbrellasAllowed.DomainTypes.CoreException>((object)obj))
                            return global::System.String.Equals(((global::VelmeRix.NoUmbrellasAllowed.DomainTypes.CoreException)(object)this).Data0, ((global::VelmeRix.NoUmbrellasAllowed.DomainTypes.CoreException)(object)obj).Data0);
                        return false;
                    }
                    return false;
                }
                return obj == null;
            }

            public override bool Equals(object obj)
            {
                global::VelmeRix.NoUmbrellasAllowed.DomainTypes.CoreException coreException = this;
                // A non-Exception argument, such as a string, becomes null here and so compares
                // unequal.
                global::System.Exception exception = obj as global::System.Exception;
                if (exception != null)
                    return coreException.Equals(exception);
                return false;
            }
        }

        /// <summary>
        /// Explicit values pin each member's integer, so reordering the members leaves their
        /// numbers unchanged.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public enum Personality
        {
            WishyWashy = 0,
            Active = 1,
            Cautious = 2,
            Emotional = 3,
            Fixie = 4,
            Accepting = 5,
            Shady = 6,
        }
    }
}
