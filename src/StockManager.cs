/// <summary>
/// Счетчик запусков для окна акции
/// </summary>
public class StockManager
{
    private static StockManager _instance;

    public static StockManager GetInstance()
    {
        if (_instance == null)
            _instance = new StockManager();
        return _instance;
    }

    public void Init()
    {
        StaticData.stockDialogCounter++;
    }
}
