/*
 * Five public long fields with no logic; callers fill and read them directly.
 */
namespace Velsalor
{
  public class SequenceGroupParameter
  {
    public long frames;
    public long trigger_position;
    public long set_in;
    public long set_out;
    public long current_image;    
  }
}
