namespace EvveNix
{
    /// <summary>
    /// The stages of MoveListOrderer.Generate, in its order; NextMove runs the stages before its end.
    /// </summary>
    public enum MoveGenStage
    {
        HashMove,
        GenerateCaptures,
        ReturnCapture,
        Killer1,
        Killer2,
        GenerateNoCaptures,
        ReturnNoCapture,
        End,
        /// <summary>Every stage.</summary>
        All = End,
        /// <summary>Captures and promotions only: the stage after them.</summary>
        All_LM_IC = Killer1
    }
}
