/// <summary>
/// The guide to the hero draw, offered once (marker ExchangeHero) to a player who owns none of the
/// exchangeable heroes: shop button, the first card of the shop, the single draw and its
/// confirmation.
/// </summary>
public class ExchangeHeroGuide : GuideSteps
{
    public void Start()
    {
        Guide_Marker_Saver.Save(Guide_Marker_Enum.ExchangeHero);
        this.Begin(
            FenreBex.GuideInstance<FenreBex.HomelandButtonShop>.getInstance(),
            FenreBex.GuideInstance<FenreBex.ShopMainListCard>.getInstance(),
            FenreBex.GuideInstance<FenreBex.OneConsecutiveDraw>.getInstance(),
            FenreBex.GuideInstance<FenreBex.OneConsecutiveDrawConfirm>.getInstance());
    }
}
