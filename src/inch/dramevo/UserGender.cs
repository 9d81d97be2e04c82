namespace inch.dramevo
{
    /// <summary>
    /// Gender of a character, a UserGenderEnum value.
    /// </summary>
    public class UserGender : BYTE
    {
        public UserGender DeepClone()
        {
            UserGender v = new UserGender();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
