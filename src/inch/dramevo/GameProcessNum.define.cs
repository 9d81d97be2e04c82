/*
 * A WORD whose DeepClone returns a new GameProcessNum set from GetValue.
 */
namespace inch.dramevo
{
	public class GameProcessNum : WORD
	{		
		public GameProcessNum DeepClone(){
			GameProcessNum tmp = new GameProcessNum();
			tmp.SetValue(this.GetValue());
			return tmp;
		}
	}
}
