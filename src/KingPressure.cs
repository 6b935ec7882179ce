/*
 * Measures how strongly one side's pieces bear on the squares around a king. Init must come first:
 * it resets both totals and loads the zone mask for the given color's king square. Add is then
 * called once per attacker with its attacked squares.
 */
using System;

namespace EvveNix
{
    public class KingPressure
    {
        public Engine Engine;
        public int AttackCount;
        public int AttackWeight;
        public ulong KingZone;


        private static readonly int[] ThreatKingWeight = { 4, 4, 3, 4, 0, 0 };


        public KingPressure(Engine eng)
        {
            Engine = eng;
        }

        public void Init(int color)
        {
            AttackCount = 0;
            AttackWeight = 0;
            KingZone = Mask.KingZone[color][Engine.Pos.KingSquare[color]];
        }

        public void Add(int attackerPiece, ulong targets)
        {
            var b = KingZone & targets;
            if (b != 0)
            {
                AttackCount++;
                // Each attacker that reaches the zone counts once, and the weight grows by its
                // piece weight times the number of zone squares hit; weight 4 on 3 squares adds
                // 12.
                AttackWeight += ThreatKingWeight[attackerPiece] * b.Count();
            }
        }
    }
}
