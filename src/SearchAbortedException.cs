/*
 * Signals an aborted search; the iterative deepening loop catches it and stops.
 */
using System;

namespace EvveNix
{
  class SearchAbortedException : Exception
  {    
    public SearchAbortedException() : base()
    {
    }
  }
}
