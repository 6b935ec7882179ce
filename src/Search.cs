using System;
using System.Threading;

namespace EvveNix
{
  public class Search
  {
    public class Input
    {
      public int Color;
      /// <summary>
      /// volatile so a printer assigned from another thread is seen by the search thread.
      /// </summary>
      public volatile IStatsPrinter IStatsPrinter;

      public Input()
      {
      }
    }
    
    public class Output
    {
      public PVPath BestPath;     
      public Stats Stats;

      public Output()
      {
        this.BestPath = new PVPath();        
        this.Stats = new Stats();
      }
    }

    private AutoResetEvent startSignal = new AutoResetEvent(false);
    private ManualResetEvent terminationSignal;
    private int Iteration;
    
    public Engine Engine;
    public Input In;
    public Output Out;      
    
    public Search(Engine eng)
    {
      this.Engine = eng;
      this.In = new Input();
      this.Out = new Output();     
      new Thread(() => listen()){ Name="SEARCH", IsBackground = true}.Start();
    }

    /// <summary>
    /// Runs forever on a background thread: each start signal runs one full search, reports the
    /// move, then releases the waiter.
    /// </summary>
    private void listen()
    {
      while (true)
      {
        this.startSignal.WaitOne();
        iterativeSearch();
        UCI.sendBestMove();
        this.terminationSignal.Set();
      }
    }

    /// <summary>
    /// The termination signal must be assigned before startSignal is set, because listen() sets it
    /// after the search.
    /// </summary>
    public void Start(ManualResetEvent terminationSignal)
    {
      this.terminationSignal = terminationSignal;
      this.startSignal.Set();

      // Lazy SMP, start all other SearchThreads
      if (this.Engine.Id == 0)
      {
        // Only engine 0 starts the helper engines, so the helpers never start anyone else.
        for (var i = 0; i < EnginePool.SlaveEngines.Length; i++)
          EnginePool.SlaveEngines[i].Search.Start(new ManualResetEvent(false));
      }
    }

    /// <summary>
    /// Blocks until the current search signals its end. Without a started search, terminationSignal
    /// is null and Abort returns at once.
    /// </summary>
    public void Abort()
    {
      TimeManager.StopThinking = true;
      TimeManager.InfiniteThinking = false;

      if (terminationSignal!=null)
        this.terminationSignal.WaitOne();
    }

    private void printSearchProgress()
    {
      if (this.In.IStatsPrinter != null)
        this.In.IStatsPrinter.Print(Out.Stats, Out.BestPath);
    }

    private void savePVPathToHash(PVPath pvPath)
    {
      for (var i = 0; i < pvPath.Length; i++)
        TTable.Save(pvPath.PosId[i], 0,0,0,0, pvPath.Moves[i]);
    }

    private void iterativeSearch()
    {     
      // Start time management
      TimeManager.StartClock();

      // Reset search stats
      this.Out.Stats.Reset();

      // Clear found best path
      this.Out.BestPath.Clear();

      // Select the black or white final root search path as target for search in this iteration
      var bestPath = this.Engine.SearchStack[0].pvPath;
      
      Iteration = 1;
      while (Iteration <= Const.MaxIteration)
      {
        Out.Stats.MaxReachedPly = 0;

        try
        {
          // We search in every search iteration new from the root not from leaf in last iteration, only use a different
          // delta size for the alpha beta window. Iteration 1 and 2 are search with a big window.

          this.aspirationSearch(Out.Stats.Score, In.Color, Iteration, bestPath);        
        }
        catch (SearchAbortedException)
        {          
          break;
        }
        finally
        {
          // Save the best move to get at first position when start the next search
          this.savePVPathToHash(Out.BestPath);
          Out.Stats.Time = TimeManager.ReadClock();

          // Give the stats to a hook up. We give them so in case of interruption we get stats too.
          this.printSearchProgress();
        }

        // Stop search in case of game over "shortcut"
        if (Score.isMate(Out.Stats.Score))
          break;

        // Modify search time in case of thinking game
        TimeManager.Adjust(Out.Stats.Score, Iteration);

        // Node count is passed so the time manager can also enforce node limits.
        if (TimeManager.AbortIteration(Out.Stats.SearchNodes+Out.Stats.QuescientNodes))
          break; // Stop iterator, we're to slow, or we abort by demand

        Iteration++;
      }
    }
    
    private bool isMateScore(int score)
    {
      return (score >= (Const.MateScore - Const.MaxPly) && score <= Const.MateScore) ||
             (score >= (-Const.MateScore) && score <= (-Const.MateScore + Const.MaxPly));
    }

    private int aspirationSearch(int estimatedScore, int color, int depth, PVPath pvPath=null)
    {
      var score = Const.DrawScore;
      // Depths 1 to 3 use a full mate-wide window, so no re-search is needed. Deeper searches
      // start at plus or minus 5 around the draw score.
      var delta = (depth >= 4) ? 5 : Const.MateScore;
      var alpha = Math.Max(score - delta, -Const.MateScore);
      var beta = Math.Min(score + delta, Const.MateScore);
      var count = 0;

      while (delta <= Const.MateScore)
      {
        score = search(color, depth, 0, alpha, beta, false, pvPath);
        this.Out.Stats.AspirationCount++;
        count++;
        // The window widens geometrically: 5, 11, 18, 29, ... until it exceeds MateScore.
        delta += 2 + (delta / 2);

        // Expand window for fail low or high
        if (score <= alpha)
        {
          // On a fail low, beta moves to the window midpoint so the next window stays bounded.
          beta = (alpha + beta) / 2;
          alpha = Math.Max(score - delta, -Const.MateScore);
        }
        else if (score >= beta)
        {
          beta = Math.Min(score + delta, Const.MateScore);
        }
        else
        {
          this.Out.Stats.AspirationSuccess++;
          this.Out.Stats.AspirationDistance += count;
          break; // Search window found!
        }
      }

      return score;
    }

    private int search(int color, int depth, int ply, int alpha, int beta, bool isNull, PVPath pvPath=null)
    {
      if (depth<=0)      
        return qsearch(color, 0, ply, alpha, beta, pvPath);
      
      this.Out.Stats.SearchNodes++;

      // Clear the pv of this ply, because we return from search without move
      if (pvPath != null)
        pvPath.Clear();


      // Only check the clock on every search iteration, not at first iteration, because we get always an answer
      if (Iteration > 1)
        TimeManager.CheckClock(this.Out.Stats.SearchNodes + this.Out.Stats.QuescientNodes);

      var isPvNode = beta - alpha > 1;
      var isRoot = (ply == 0);

      if (isPvNode)
        this.Out.Stats.PVNodeCount++;
      else
        this.Out.Stats.NonPVNodeCount++;

      if (ply > this.Out.Stats.MaxReachedPly)
        this.Out.Stats.MaxReachedPly = ply;

      // Only at non root nodes
      if (!isRoot && this.Engine.PosHistory.repetitionCount(this.Engine.Pos.PosId, ply - 1)>=3)
        return this.Engine.Eval.DrawScore(color);

      // Get current stack item for this ply
      var ssi = this.Engine.SearchStack[ply];

      // Get reference to move list orderer
      var mlOrderer = ssi.MoveListOrderer;

      // Hash move store here, if there is none, let moveListOrderer find it in movegeneration
      mlOrderer.HashMove = Const.NoMove;

      var hashScore = 0;
      var transScoreType = TTableScoreType.None;

      TTable.Entry transEntry = null;
      var hashMatch = TTable.LookUp(this.Engine.Pos.PosId, ref transEntry);

      this.Out.Stats.TransLookupCnt++;
      if (hashMatch)
      {
        this.Out.Stats.TransLookupMatch++;
        mlOrderer.HashMove = transEntry.Move();
        hashScore = transEntry.Score();
        transScoreType = (TTableScoreType)transEntry.ScoreType();
        
        // Adjust mate score
        if (hashScore == Const.MateScore)
          hashScore -= ply;
        else if (hashScore == -Const.MateScore)
          hashScore += ply;

        // A table cut at root would leave no PV, and at PV nodes it would shorten the line, so
        // both are excluded.
        if (!isRoot && !isPvNode)
        {
          // Cut off only in non pv nodes
          if (transEntry.Depth() >= depth)
          {
            if (transScoreType == TTableScoreType.Exact)
            {
              this.Out.Stats.TransExactCutOffCnt++;
              return hashScore;
            }

            if (transScoreType == TTableScoreType.Alpha && hashScore <= alpha)
            {              
              this.Out.Stats.TransUpperCutOffCnt++;
              return hashScore;
            }

            if (transScoreType == TTableScoreType.Beta && hashScore >= beta)
            {
              this.Out.Stats.TransLowerCutOffCnt++;
              return hashScore;
            }
          }
        }
      } // hashMatch

      // ==== Step 1. Evaluate current position=============================
      var isCheck = this.Engine.Pos.InCheck(color);
      // After a null move, the static eval is the negated parent eval plus two tempos, which saves
      // a full evaluation.
      var staticEval = isCheck ? -Const.MateScore + ply : isNull ? -this.Engine.SearchStack[ply - 1].eval + 2*Eval.Tempo : this.Engine.Eval.Evaluate(color);      
      var bestScore = ssi.eval = staticEval;

      // use hascore as better score if possible      
      if (hashMatch)
      {
        // The table score replaces the static eval only when its bound is consistent with the
        // score.
        if (transScoreType == TTableScoreType.Exact ||
         (transScoreType == TTableScoreType.Beta && hashScore > bestScore) ||
         (transScoreType == TTableScoreType.Alpha && hashScore < bestScore))
        {
          bestScore = hashScore;
        }                              
      }

      // Early futility pruning
      if (!isRoot && !isCheck && !isPvNode)
      {
        // Static Eval Fail Low. Drop into qsearch
        if (depth<=1 && staticEval + 325 <= alpha)
          return qsearch(color, 0, ply, alpha, beta, pvPath);

        if (depth <= 8)
        {
          this.Out.Stats.BetaCnt++;
          // Reverse futility: example, depth 3 needs bestScore at least 255 over beta.
          if (bestScore - (depth*85) >= beta)
          {
            this.Out.Stats.BetaSuccess++;
            return bestScore;
          }
        }
      }

      // Prevent overruns
      if (ply >= Const.MaxPly)
        return alpha;

      // Store search position for repetition check
      var oldAlpha = alpha;
      var oldBeta = beta;      
      
      var opp = color ^ 1; // Shortcut for alternation of black - white

      // ==== Step 3. Null-Zug-Pruning ======================================
      if (!isNull && !isCheck && depth >= 2 && bestScore >= beta && !this.Engine.Pos.KingIsAlone())
      {
        this.Out.Stats.NullMoveCount++;
        
        // Real null move, preserves the mailboard
        this.Engine.Pos.MakeNullMove(color, ssi.unMakeNullMoveBuff);

        // Save pos id for repetition check
        this.Engine.PosHistory.addSearchPos(this.Engine.Pos.PosId, color, Const.NoMove, ply);
        
        // Example: depth 12 with eval 250 over beta gives R = 5+2+2 = 9.
        var R = 5 + (depth / 6) + Math.Min(3, (bestScore - beta) / 100);                               
        int nullMoveScore;             

        try
        {
          var newDepth = depth - R;
          nullMoveScore = -this.search(opp, newDepth, ply + 1, -beta, -(beta - 1), true);
        }
        finally
        {
          this.Engine.Pos.UnMakeNullMove(ssi.unMakeNullMoveBuff);
        }

        if (nullMoveScore >= beta)
        {
          this.Out.Stats.NullMoveSuccessCount++;
                    
          // A mate found after passing proves nothing about real moves, so plain beta is returned
          // instead.
          return !Score.isMate(nullMoveScore) ? nullMoveScore : beta; // No mate below beta
        }
      }

      // Read Evaluation score two ply before and remember if some results are getting better
      var improvement = (ply>=2 && !isCheck && staticEval > this.Engine.SearchStack[ply - 2].eval) ? 1:0;

      // ==== Step 3. Search Preparation ===================================
      var bestMove = Const.NoMove;
      var moveCount = 0;
      var quiteMoves = ssi.quiteMoves;
      quiteMoves.Clear();

      // Get reference to child item (ply+1) in Search Stack
      var child = this.Engine.SearchStack[ply + 1];
      var childPvPath = child.pvPath;

      // Prepare move list orderer for new round of move generating
      child.MoveListOrderer.RemoveKillerMoves();

      var counterMove = this.Engine.PosHistory.GetCounterMove(color, ply);
      var followMove = this.Engine.PosHistory.GetFollowMove(color, ply);
      // bestScore resets to -Inf so the first legal move always sets it.
      bestScore = -Const.Inf;

      // Shallow-pruning depth is 2 for iterations below 12, otherwise 3.
      var shallowPruningDepth = Math.Clamp(Iteration / 4, 2, 3);

      // ==== Step 4. Moving Phase (In Check and No Check) =================
      var moveGenStage = MoveGenStage.HashMove;
      int move;
      while ((move = mlOrderer.NextMove(color, ply, ref moveGenStage, MoveGenStage.End)) != Const.NoMove)
      {
        var sortScore = 0;
        var cmScore = 0;
        var fmScore = 0;
        var isQuite = !move.IsTactical();

        // ==== Step 5. Prune branches at non pv nodes ===================
        if (!isRoot && bestScore > Const.KnownLoss)
        {
          // Prune quite moves on shallow plies
          if (isQuite)
          {
            // Determine basic history sore
            this.Engine.History.ReadScore(color, move, counterMove, followMove, out sortScore, out cmScore, out fmScore);

            if (staticEval + 90*depth <= alpha && depth <= shallowPruningDepth && sortScore + cmScore + fmScore < Reduction.FutilityPruningHistoryLimit[improvement] || // < fail high or null score
                depth <= shallowPruningDepth && quiteMoves.Length >= Reduction.LateMovePruningTable[improvement][depth] ||               // prune quite moves at shallow ply and move count after certain amount of created moves
                depth <= Reduction.CounterMoveDepth[improvement] && cmScore<Reduction.CounterMoveHistory[improvement] ||  // counter move history
                depth <= Reduction.FollowMoveDepth[improvement] && fmScore<Reduction.FollowMoveHistory[improvement])              // follow move history
              continue; // These prnuned and save time, show do nothing below with the move!
          }          
          
          // Prune tactical (and quite) moves if SEE computes a material loss exceeding to prune depth
          if (depth<=8 && !isCheck)
          {
            var seeScore = SEE.Eval(color, this.Engine.Pos, move);
            if (isQuite)
            {
              // Prune quite moves, if SEE score is getting past the interval
              if (seeScore < -80*depth)  // Below is less material loss, true tactical
                continue; 
            }
            else if(seeScore < -18*depth*depth) // Less material loss possible for deeper positions
              continue;
          }                                      
        }

        // Save the "old" position as denied position, if move goes fail high do not prune children
        if (isQuite)
          quiteMoves.Append(move);


        // ==== Step 7. Make the move ================================
        if (!this.Engine.Pos.MakeMove(color, move, ssi.unMakeMoveBuff))
          continue; // Move is illegal                      
        

        // First tryed and legal, save uon hope it's a good move
        this.Engine.PosHistory.addSearchPos(this.Engine.Pos.PosId, color, move, ply);

        moveCount++;
        var nextIsCheck = this.Engine.Pos.InCheck(opp);
        // Extension of the search depth
        var newDepth = depth - 1 + Extention.Ply(depth, ply, isPvNode, move, isQuite, cmScore, fmScore, nextIsCheck, this.Engine.PosHistory);
        var returnScore = 0;

        try
        {
          // ==== Step 8. Search with pvs & Late Move reduction / Pruning ====         
          if (moveCount == 1)
          {
            // ==== Step 8.a First move full search with normal window
            // Full window search first move
            returnScore = -search(opp, newDepth, ply + 1, -beta, -alpha, false, childPvPath);
          }
          else
          {
            // ==== Step 8.b Reduced/Pruned search for all but first move =====   
            int lmr = 0;          
            // The first move is never reduced, and at root the first three are never reduced.
            // Tactical moves are not reduced either.
            if (isQuite && newDepth > 0 && moveCount > (isRoot?3:1))
            {
              // Do the LMR
              lmr = Reduction.LMRReduction[Math.Min(depth, 63)][Math.Min(moveCount, 63)];

              // Reduce non pv nodes more
              if (!isPvNode) lmr++;

              // Reduce search depth if there was no improvement
              if (improvement == 0) lmr++;


              // Reduce king moves more when in check
              if (isCheck)
              {
                if (move.Piece()==Piece.King)
                  lmr++;
               
              }

              // Reduce pawn pushes
              if (move.IsPawnPush())
                lmr--;

              // Reduce hash and killer moves less
              if (move==mlOrderer.HashMove || move==mlOrderer.KillerMoves[0] || move==mlOrderer.KillerMoves[1])
                lmr--;

              // Modify reduction based on history score, prevent negative lmr
              lmr -= Math.Clamp((sortScore + cmScore + fmScore) / 5000, -2, 2);

              // Clamping keeps the reduced depth at least 1.
              lmr = Math.Clamp(lmr, 0, newDepth-1);
            }

            var resultOfLmr = true;

            // Do a search with a null window
            this.Out.Stats.PVSSearchCount++;
            // The null-window probe passes no PV path, so childPvPath stays from the last
            // full-window search only.
            returnScore = -this.search(opp, newDepth-lmr, ply + 1, -alpha - 1, -alpha, false); // No pv path from null window search
            
            // Re-search at  full depth only if LMR failed high
            if (returnScore > alpha && lmr>0)
            {
              returnScore = -this.search(opp, newDepth, ply + 1, -alpha - 1, -alpha, false); // No pv path from null window search
              resultOfLmr = false;
            }
              
            // In case of pvs failing high, search again with normal window
            if (returnScore > alpha && returnScore < beta)
            {              
              // Only a score strictly inside the window needs an exact PV re-search.
              returnScore = -search(opp, newDepth, ply + 1, -beta, -alpha, false, childPvPath);
              resultOfLmr = false;
            }                           

            // Collect statistics
            if (resultOfLmr)            
              this.Out.Stats.PVSSuccessCount++;
          }
        }
        finally
        {
          // ==== Step 9. Undo the move ========================================
          this.Engine.Pos.UnMakeMove(color, move, ssi.unMakeMoveBuff);
        }

        // ==== Step 10. Determine best score ================================
        if (returnScore > bestScore)
        {
          bestScore = returnScore; // Save new best score
          bestMove = move; // Save best move
          
          // ==== Step 11. New best move is a fail high =====================
          if (returnScore >= beta)
          {
            this.Out.Stats.BetaCutOffCount++;
            this.Out.Stats.BetaCutOffDistance += moveCount;

            // Quiete moves causing a fail high are killer moves and will be stored in history 
            if (isQuite)
            {
              mlOrderer.AddKillerMove(move);
              // The depth squared bonus weights deeper cutoffs more.
              this.Engine.History.Update(color, ply, move, counterMove, followMove, quiteMoves, depth*depth);
            }

            break; // Break loop and return with fail high score
          }
          
          // ==== Step 12. New best move raises alpha =====================
          // Update root search path for first root search distinguished by bestPath (white, black)
          if (returnScore > alpha)
          {
            alpha = returnScore;

            // pvPath must be non-null here; every call that can raise alpha passes one.
            pvPath.Clear();
            pvPath.Append(move, moveCount, this.Engine.Pos.PosId);
            pvPath.Append(childPvPath);

            // Save in play search path and inform gui with search progress
            if (isRoot)
            {
              Out.BestPath.Clear();
              Out.BestPath.Append(pvPath);
              Out.Stats.Depth = depth;
              Out.Stats.Time = TimeManager.ReadClock();
              Out.Stats.Score = returnScore;

              printSearchProgress();

              // Reset after printing (iteration depth independent round robin on several pv's at root ply)
              Out.Stats.MaxReachedPly = 0;
            } // isRoot
          } // returnScore > alpha
        } // returnScore > bestScore    
      } // nextMove

      // Handle return score when there are no legal moves
      if (moveCount==0)
        bestScore = isCheck ? ply-Const.MateScore : this.Engine.Eval.DrawScore(color);

      // Save search result in transposition table      
      TTable.Save( this.Engine.Pos.PosId, oldAlpha, oldBeta, depth, bestScore, bestMove);      

      return bestScore;
    }

    private int qsearch(int color, int depth, int ply, int alpha, int beta, PVPath pvPath=null)
    {
      this.Out.Stats.QuescientNodes++;

      // Clear the pv of this ply, because we return 
      if (pvPath != null)     
        pvPath.Clear();
            
      TimeManager.CheckClock(this.Out.Stats.SearchNodes + this.Out.Stats.QuescientNodes);

      var isPvNode = beta - alpha > 1;

      if (isPvNode)
        this.Out.Stats.PVNodeCount++;
      else
        this.Out.Stats.NonPVNodeCount++;

      if (ply > this.Out.Stats.MaxReachedPly)
        this.Out.Stats.MaxReachedPly = ply;

      // Prevent overruns
      if (ply >= Const.MaxPly)
        return alpha;

      if (this.Engine.PosHistory.repetitionCount(this.Engine.Pos.PosId, ply-1) >= 3)
        return this.Engine.Eval.DrawScore(color);


      // Get current stack item for this ply
      var ssi = this.Engine.SearchStack[ply];

      // Get reference to move list orderer
      var mlOrderer = ssi.MoveListOrderer;

      // Hash move store here, if there is none, let moveListOrderer find it in movegeneration
      mlOrderer.HashMove = Const.NoMove;

      var hashScore = 0;
      var transScoreType = TTableScoreType.None;

      TTable.Entry transEntry = null;
      var hashMatch = TTable.LookUp(this.Engine.Pos.PosId, ref transEntry);

      this.Out.Stats.TransLookupCnt++;
      if (hashMatch)
      {
        this.Out.Stats.TransLookupMatch++;
        mlOrderer.HashMove = transEntry.Move();
        hashScore = transEntry.Score();
        transScoreType = (TTableScoreType)transEntry.ScoreType();

        // Adjust mate score
        if (hashScore == Const.MateScore)
          hashScore -= ply;
        else if (hashScore == -Const.MateScore)
          hashScore += ply;

        // Cut off only in non pv nodes
        if (!isPvNode)
        {
          if (transEntry.Depth() >= depth)
          {
            if (transScoreType == TTableScoreType.Exact)
            {
              this.Out.Stats.TransExactCutOffCnt++;
              return hashScore;
            }

            if (transScoreType == TTableScoreType.Alpha && hashScore <= alpha)
            {
              this.Out.Stats.TransUpperCutOffCnt++;
              return hashScore;
            }

            if (transScoreType == TTableScoreType.Beta && hashScore >= beta)
            {
              this.Out.Stats.TransLowerCutOffCnt++;
              return hashScore;
            }
          }
        } // !isPvNode
      } // hashMatch

      var oldAlpha = alpha;
      var oldBeta = beta;
      var bestMove = Const.NoMove;
      
      // ==== Step 1. Stand pat ============================================
      int bestScore;
      var isCheck = this.Engine.Pos.InCheck(color); 
      if (isCheck)
      {
        // In check there is no stand pat: the worst case is assumed and evasions must prove
        // better.
        bestScore = -Const.MateScore + ply;
      }
      else
      {
        bestScore = this.Engine.Eval.Evaluate(color);

        // use hascore as better score if possible
        if (hashMatch)
        {
          
          if ((transScoreType == TTableScoreType.Exact) ||
              (transScoreType == TTableScoreType.Beta && hashScore > bestScore) ||
              (transScoreType == TTableScoreType.Alpha && hashScore < bestScore))
          {
            bestScore = hashScore;
          }          
        }                              

        // Stand pat: the side may decline all captures, so the eval bounds the score.
        if (bestScore >= beta)
          return bestScore; // asume eval is fail high, no further search needed

        if (alpha < bestScore)
          alpha = bestScore;       
      }

      var opp = color ^ 1; // shortcut for alternation of black - white
      var moveCount = 0;

      SearchStackItem child = this.Engine.SearchStack[ply + 1];
      var childPvPath = child.pvPath;
      
      // Prepare move list orderer for new round of move generating
      child.MoveListOrderer.RemoveKillerMoves();

      // ==== Step 2. Moving Phase =========================================    
      int move;
      var mgStage = MoveGenStage.HashMove;
      var normalMovesMask = isCheck?MoveGenStage.All:MoveGenStage.All_LM_IC; // Selecting quiet moves from the move generator for non check positions is too expensive. Evalaute only captures (and promotion) for SEE pruning.
      while ((move = mlOrderer.NextMove(color, ply, ref mgStage, normalMovesMask)) != Const.NoMove)
      {
        // ==== Step 3. SEE Pruning ==========================================
        // Use SEE count to get better castling an queen captures first (don't check for legality in SEE then)
        // Check is a hit-or-miss issue, selecting all captures, but maybe not sexy, but works
        if (!isCheck && (0 > SEE.Eval(color, this.Engine.Pos, move)))
          continue;

        // ==== Step 4. Make the move ================================
        // Make the move and check it
        if (!this.Engine.Pos.MakeMove(color, move, ssi.unMakeMoveBuff))
            continue; // Illegal move, take next            
        

        // Save pos id for repetition check
        this.Engine.PosHistory.addSearchPos(this.Engine.Pos.PosId, color, move, ply);

        var returnScore = 0;
        try
        {
          moveCount++;
          
          // ==== Step 5. Make a new search with opponent color ====
          returnScore = -qsearch(opp, depth - 1, ply + 1, -beta, -alpha, childPvPath);
        }
        finally
        {
          // ==== Step 6. Undo the move ========================================       
          this.Engine.Pos.UnMakeMove(color, move, ssi.unMakeMoveBuff);
        }

        // ==== Step 7. Determine best score ========================================
        if (returnScore > bestScore)
        {
          bestScore = returnScore; // Save new best score
          bestMove = move;

          // ==== Step 8. ====
          if (returnScore >= beta)
            break;

          // ==== Step 9. ====
          if (returnScore > alpha)
          {
            alpha = returnScore;

            // Store quiesence move in pv too, implicit get black or white bestpath. Root search not using qsearch
            pvPath.Clear();
            pvPath.Append(move, moveCount, this.Engine.Pos.PosId);
            pvPath.Append(childPvPath);

          } // returnScore > alpha
        } // returnScore > bestScore  
      } // nextMove
      
      // Save search result in transposition table
      TTable.Save( this.Engine.Pos.PosId, oldAlpha, oldBeta, depth, bestScore, bestMove);

      return bestScore;
    }
  }
}
