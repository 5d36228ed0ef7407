using System.Runtime.CompilerServices;

namespace BCF_Manager
{
    public sealed partial class UcIssueDetailComments
    {
        /// <summary>Selectors the layout sums card heights with: each card's height including its margins.</summary>
        private sealed class CardLayoutHelpers
        {
            public static readonly CardLayoutHelpers Instance = new CardLayoutHelpers();

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int GetCardHeight(CommentCard card) => card.CardWholeRectangle.Height;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int GetWholeCardHeight(CommentCard card) => card.CardWholeRectangle.Height;
        }
    }
}
