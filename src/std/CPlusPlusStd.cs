using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
    [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct AssignableBlockA
    {
        /// <summary>
        /// SpecialName marks this as the native assignment operator. The whole copy is handed to
        /// Module1.CopyAssignableBlockA.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockA* destination, AssignableBlockA* source)
        {
            Module1.CopyAssignableBlockA(destination, source);
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct AssignableBlockB
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.CopyAssignableBlockB.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockB* destination, AssignableBlockB* source)
        {
            Module1.CopyAssignableBlockB(destination, source);
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct AssignableBlockC
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.CopyAssignableBlockC.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockC* destination, AssignableBlockC* source)
        {
            Module1.CopyAssignableBlockC(destination, source);
        }
    }

    [MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
    internal struct AssignableBlockD
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.CopyAssignableBlockD.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockD* destination, AssignableBlockD* source)
        {
            Module1.CopyAssignableBlockD(destination, source);
        }
    }

    [NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct AssignableBlockE
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.CopyAssignableBlockE.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockE* destination, AssignableBlockE* source)
        {
            Module1.CopyAssignableBlockE(destination, source);
        }
    }

    [NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
    internal struct AssignableBlockF
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.CopyAssignableBlockF.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockF* destination, AssignableBlockF* source)
        {
            Module1.CopyAssignableBlockF(destination, source);
        }
    }

    [MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
    internal struct AssignableBlockG
    {
        /// <summary>
        /// Native assignment operator; the copy is handed to Module1.CopyAssignableBlockG.
        /// </summary>
        [SpecialName]
        public static unsafe void Assign(AssignableBlockG* destination, AssignableBlockG* source)
        {
            Module1.CopyAssignableBlockG(destination, source);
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
