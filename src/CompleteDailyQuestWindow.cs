/// <summary>
/// Окно выполненного задания дня: те же части, что у нового, с наградой к получению
/// </summary>
public class CompleteDailyQuestWindow : TakeDailyQuestWindow
{
}
