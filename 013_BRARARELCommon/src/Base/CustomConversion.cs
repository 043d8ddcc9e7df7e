/*
 * Abstract base whose subclasses turn one object into another.
 */
namespace BRARAREL.Common.Base
{
   public abstract class CustomConversion
   {
      public abstract object Convert(object input);
   }
}
