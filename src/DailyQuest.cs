public class DailyQuest
{

}
