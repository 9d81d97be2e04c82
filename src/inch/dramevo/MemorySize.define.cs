/*
 * A QWORD whose DeepClone returns a new MemorySize set from GetValue.
 */
namespace inch.dramevo
{
	public class MemorySize : QWORD
	{		
		public MemorySize DeepClone(){
			MemorySize tmp = new MemorySize();
			tmp.SetValue(this.GetValue());
			return tmp;
		}
	}
}
