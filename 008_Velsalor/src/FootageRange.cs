/*
 * Five public int fields with no logic; callers read and write them directly.
 */
namespace Velsalor
{
  public class FootageRange
  {
    public int first_image;
    public int last_image;
    public int set_in;
    public int set_out;
    public int current_image;    
  }
}
