/*
 * Holds a span as two public ints, Start and End, with no checks.
 */
using System;

#pragma warning disable 169

namespace RalnoVan.Capture
{
  internal struct Range
  {
    public int Start;
    public int End;
  }
}
