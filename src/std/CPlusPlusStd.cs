using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
    [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct AssignableBlockA
    {
        /// <summary>
        /// SpecialName marks this as the native assignment operator. The whole copy is handed to
        /// Module1.cye.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockA* destination, AssignableBlockA* source)
        {
            Module1.cye(destination, source);
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct AssignableBlockB
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.dsq.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockB* destination, AssignableBlockB* source)
        {
            Module1.dsq(destination, source);
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct AssignableBlockC
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.dji.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockC* destination, AssignableBlockC* source)
        {
            Module1.dji(destination, source);
        }
    }

    [MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
    internal struct AssignableBlockD
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.der.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockD* destination, AssignableBlockD* source)
        {
            Module1.der(destination, source);
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct AssignableBlockE
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.del.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockE* destination, AssignableBlockE* source)
        {
            Module1.del(destination, source);
        }
    }

    [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct AssignableBlockF
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.diz.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockF* destination, AssignableBlockF* source)
        {
            Module1.diz(destination, source);
        }
    }

    [MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
    internal struct AssignableBlockG
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.djx.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockG* destination, AssignableBlockG* source)
        {
            Module1.djx(destination, source);
        }
    }

    [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct locale
    {
        [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
        internal struct facet
        {
        }
    }

    [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct exception
    {
    }

    [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct BasicString
    {
    }
}
