namespace inch.dramevo
{
    /// <summary>
    /// Id of a player character.
    /// </summary>
    public class CharacterID : DWORD
    {
        public CharacterID DeepClone()
        {
            CharacterID v = new CharacterID();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
