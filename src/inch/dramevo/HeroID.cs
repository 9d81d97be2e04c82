namespace inch.dramevo
{
    /// <summary>
    /// Instance id of a hero.
    /// </summary>
    public class HeroID : DWORD
    {
        public HeroID DeepClone()
        {
            HeroID v = new HeroID();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
