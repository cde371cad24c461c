/*
 * Turns microsecond timestamps into signed offsets from a stored reference, either as text or as a
 * number. TimeToString also records the sign of its result, which Negative reports until the next
 * call.
 */
using System;

namespace Velsalor
{ 
  public class TimeMarker : IDisposable
	{
    ulong m_reference;
		/// <summary>
		/// False until TimeToString first runs.
		/// </summary>
		bool  m_negative;

    public TimeMarker(ulong reference_value_in_us)
		{
			m_negative  = false;
      m_reference = reference_value_in_us;
    }

    protected virtual void Dispose(bool disposing)
    {
    }
    /// <summary>
    /// Deterministically free memory allocated by instances of this type
    /// </summary>
    public void Dispose()
    {   // Call overridable dispose method
      Dispose(true);
      // Garbage collector doesn't have to free this object anymore
      GC.SuppressFinalize(this);
    }

    public ulong Reference
		{
			get
			{
        return m_reference;
			}
			set
			{
        m_reference = value;
			}
		}

    public bool Negative
    {
      get
      {
        return m_negative;
      }
    }

    public string TimeToString(UInt64 current_in_us)
    {
			bool negative ;
      ulong tmp;

      ulong r      = m_reference;
      // Comparing first and subtracting the smaller value keeps the unsigned difference from
      // wrapping, so tmp is the magnitude.
      if (current_in_us < r)
      {
        negative = true;
      }
      else
      {
        negative = false;
      }
      m_negative = negative;

      if (negative)
      {
        tmp = r  - current_in_us;
      }
      else
      {
        tmp = current_in_us - r;
      }

      // Example: a difference of 3,722,456,789 gives ds 789, m 456, s 2, min 2 and h 1, so the
      // text is " 01:02:02.456,789".
      UInt64	dd = tmp;
      UInt64	us = dd / 1000;
      UInt32	ds = (UInt32)(dd - (us * 1000));
      UInt64	ms = us;
      UInt32	m  = (UInt32)(ms - ((ms / 1000) * 1000));
      UInt64	ss = ms / 1000;
      UInt32	s  = (UInt32)(ss - ((ss / 60) * 60));
      UInt64	mm = ss / 60;
      UInt32	min = (UInt32)(mm - ((mm / 60) * 60));
			UInt64	hh = mm / 60;
      // Hours wrap at 24, so 25 hours show as 01.
      UInt32	h = (UInt32)(hh - ((hh / 24) * 24));

			string hh_pre;
			if( negative)
			{
				hh_pre = "-";
			}
			else
			{
				hh_pre = " ";
			}
      return hh_pre +
        (h).ToString("00") + ":" +
        (min).ToString("00") + ":" +
        (s).ToString("00") + "." +
        (m).ToString("000") + "," +
        (ds).ToString("000");
    }

    public long TimeToUInt64(UInt64 current_in_us)
		{
			ulong r      = m_reference;
			// Unchecked unsigned subtraction wraps, and the cast to long turns that back into a
			// negative number: current 5 and reference 8 give -3.
			ulong tmp    = current_in_us - r;
		  return (long)tmp;
		}
	}
}
