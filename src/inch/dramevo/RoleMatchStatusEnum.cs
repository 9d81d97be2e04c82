/*
 * Match states; an unset value is 0, RMSE_IDLE.
 */
namespace inch.dramevo
{
	public enum RoleMatchStatusEnum
	{
		RMSE_IDLE		= 0,
		RMSE_BE_ATTACK	= 1,
	};
}
