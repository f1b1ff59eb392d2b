/*
 * Checks that oracle fills the flag array T and the per-state _cell lists L for a pattern. It also
 * checks that getTransition, started at state m and fed pattern bytes from right to left, accepts
 * every factor of the pattern and returns -1 for a byte that the pattern lacks.
 */
using Xunit;
using static Native;

public unsafe class OracleTests
{
    private static int[] Build(string pattern, out sbyte* x, out _cell** L)
    {
        int m = pattern.Length;
        x = Str(pattern);
        // L and T each get m + 1 zeroed entries, one for each state from 0 to m.
        L = (_cell**)Block(sizeof(_cell*) * (m + 1));
        sbyte* T = (sbyte*)Block(m + 1);
        Module1.oracle(x, m, T, L);
        int[] flags = new int[m + 1];
        for (int i = 0; i <= m; i++)
            flags[i] = T[i];
        return flags;
    }

    [Fact]
    public void OracleOfAbMarksTerminalsAndAddsOneCell()
    {
        int[] flags = Build("ab", out sbyte* x, out _cell** L);

        Assert.Equal(new[] { 1, 0, 1 }, flags);
        Assert.Equal(1, Module1.getTransition(x, 2, L, (sbyte)'b'));
        Assert.Equal(0, Module1.getTransition(x, 2, L, (sbyte)'a'));
        // State 2 of "ab" gets a single cell pointing to state 0, which is the transition on 'a'
        // asserted just above.
        Assert.True(L[2] != null && L[2]->element == 0 && L[2]->next == null);
    }

    [Fact]
    public void EveryFactorReadBackwardsFollowsTransitionsAndOtherBytesDoNot()
    {
        const string pattern = "abbabaab";
        int m = pattern.Length;
        Build(pattern, out sbyte* x, out _cell** L);
        for (int start = 0; start < m; start++)
        {
            for (int end = start + 1; end <= m; end++)
            {
                int state = m;
                for (int k = end - 1; k >= start; k--)
                {
                    state = Module1.getTransition(x, state, L, x[k]);
                    Assert.NotEqual(-1, state);
                }
            }
        }
        Assert.Equal(-1, Module1.getTransition(x, m, L, (sbyte)'z'));
    }
}
