using System.Runtime.InteropServices;

/// <summary>
/// Element d'une liste de transitions de l'automate
/// </summary>
internal unsafe struct _cell
{
    public int element;
    public _cell* next;
}

internal partial class Module1
{
    /// <summary>
    /// Recherche de la transition depuis l'etat p pour le caractere c
    /// </summary>
    /// <param name="x"></param>
    /// <param name="p"></param>
    /// <param name="L"></param>
    /// <param name="c"></param>
    /// <returns>L'etat cible, ou -1 si aucune transition</returns>
    internal static unsafe int getTransition(sbyte* x, int p, _cell** L, sbyte c)
    {
        // Transitions along the pattern, from p to p-1 on x[p-1], are implicit and never stored in
        // L, so they are tested first.
        if (p > 0 && x[p - 1] == c)
        {
            return p - 1;
        }

        for (_cell* cell = L[p]; cell != null; cell = cell->next)
        {
            if (x[cell->element] == c)
            {
                return cell->element;
            }
        }

        return -1;
    }

    /// <summary>
    /// Ajout d'une transition de l'etat p vers l'etat q
    /// </summary>
    /// <param name="p"></param>
    /// <param name="q"></param>
    /// <param name="L"></param>
    internal static unsafe void setTransition(int p, int q, _cell** L)
    {
        // Cells are unmanaged and are not released here. L must hold m+1 heads that start out
        // null.
        _cell* cell = (_cell*)Marshal.AllocHGlobal(sizeof(_cell)).ToPointer();
        cell->element = q;
        cell->next = L[p];
        L[p] = cell;
    }

    /// <summary>
    /// Construction de l'automate pour le motif x de longueur m et marquage des etats terminaux dans T
    /// </summary>
    /// <param name="x"></param>
    /// <param name="m"></param>
    /// <param name="T"></param>
    /// <param name="L"></param>
    internal static unsafe void oracle(sbyte* x, int m, sbyte* T, _cell** L)
    {
        int[] supply = new int[m + 1];
        int p = 0;

        // m+1 marks the end of the supply chain. State m is the start state.
        supply[m] = m + 1;

        for (int i = m; i > 0; i--)
        {
            sbyte c = x[i - 1];
            int state = supply[i];

            while (state <= m)
            {
                p = getTransition(x, state, L, c);
                if (p != -1)
                {
                    break;
                }

                setTransition(state, i - 1, L);
                state = supply[state];
            }

            // When the chain runs out, the supply is the start state m. For "ab": supply[1]=2,
            // state 2 gains 'a' to 0, and supply[0]=2.
            supply[i - 1] = state == m + 1 ? m : p;
        }

        // The terminal states are 0 and its supply chain up to m, so T needs m+1 entries.
        for (int state = 0; state <= m; state = supply[state])
        {
            T[state] = 1;
        }
    }
}
