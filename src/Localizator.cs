/*
 * Stores every user-facing string, plus one sprite, for a Russian and an English version of the
 * game, and returns them according to one shared language setting. A static constructor fills
 * seven two-level tables before any member of the class is first used. Each table is keyed first
 * by Language and then by a string key, an integer id or a Rarity. Callers set activeLanguage and
 * then call one of the Get methods, which index the matching table with that language and the
 * requested key. Every getter catches lookup failures, so a missing language, key or id gives an
 * empty string, or null for the sprite, instead of an exception.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
/// <summary>
/// Static lookup class with no instances. All tables are private and are only read after the static
/// constructor builds them, so the public getters and activeLanguage are the only way in. Adding a
/// language means adding an entry to each of the seven tables; any table left without it makes its
/// getter return empty or null for that language.
/// </summary>
public static class Localizator 
{
	/// <summary>
	/// Body texts keyed by snake_case strings. Some keys are a base key joined with
	/// _define.androidCode or _define.iOSCode, so platform-specific prompts are found only when the
	/// caller appends the same suffix. The key sets differ between languages. For example, "go"
	/// exists only under RU, and the unsuffixed "no_gps", "no_internet" and "no_gps_internet" exist
	/// only under EN, so asking for them in the other language returns an empty string.
	/// </summary>
	static Dictionary<Language, Dictionary<string, string>> _localizedTexts;
	/// <summary>
	/// Cat display names keyed by integer id, 0 to 60 in both languages. Id 0 holds the placeholder
	/// name for an unknown or hidden cat. The trailing comment on each entry is a short tag for
	/// that cat and is never read by the code.
	/// </summary>
	static Dictionary<Language, Dictionary<int, string>> _localizedCats;
	/// <summary>
	/// Labels for each of the six Rarity members named in this file, given in both languages, so
	/// GetRarityText only falls back to empty for a language or Rarity value missing here.
	/// </summary>
	static Dictionary<Language, Dictionary<Rarity, string>> _localizedRarity;
	/// <summary>
	/// Localized sprites keyed by string, loaded from Resources while the class is initialized.
	/// Resources.Load returns null when no asset exists at the path, so an entry can hold null.
	/// GetSpriteValue then returns that null in the same way as for a missing key.
	/// </summary>
	static Dictionary<Language, Dictionary<string, Sprite>> _localizedSprites;
	/// <summary>
	/// Achievement titles keyed by id 0 to 15, where 0 is the placeholder. These ids match the ones
	/// in _localizedAchivesText, so a title and its description are fetched with the same id.
	/// </summary>
	static Dictionary<Language, Dictionary<int, string>> _localizedAchiveNames;
	/// <summary>
	/// Achievement descriptions keyed by the same ids as _localizedAchiveNames. Any new achievement
	/// needs an entry in both tables and in both languages, or one of the two getters returns an
	/// empty string for it.
	/// </summary>
	static Dictionary<Language, Dictionary<int, string>> _localizedAchivesText;
	/// <summary>
	/// Daily quest names keyed by id 0 to 5, where 0 is the placeholder. The entries are written
	/// out of numeric order, which has no effect because lookups go by key.
	/// </summary>
	static Dictionary<Language, Dictionary<int, string>> _localizedDailyQuestNames;
	/// <summary>
	/// Language used by every getter on each call. Until it is assigned it holds the enum's default
	/// (zero) value. Changing it affects only later lookups; strings already taken from the getters
	/// are not refreshed by this class. A value with no table entry makes every getter return empty
	/// or null.
	/// </summary>
	public static Language activeLanguage;

	/// <summary>
	/// Runs once, before the first access to any static member, including a read of activeLanguage,
	/// and builds all seven tables. Collection initializers call Dictionary.Add, which throws on a
	/// duplicate key. A repeated key, or _define.androidCode equal to _define.iOSCode, would make
	/// this constructor throw, and every later use of the class would fail with
	/// TypeInitializationException. The show_ad texts embed _define.freeMoneyReward as it is at
	/// this moment, so the number stays fixed for the rest of the run. Sprite loading also happens
	/// here, so the first touch of the class loads assets.
	/// </summary>
	static Localizator () 
	{
		// body text
		_localizedTexts = new Dictionary<Language, Dictionary<string, string>>() 
		{
			{
				Language.RU,
				new Dictionary<string, string> () 
				{
					#region RU
					{"play", "ИГРАТЬ"},
					{"ad", "ОТКЛЮЧЕНИЕ РЕКЛАМЫ"},
					{"restore", "ВОССТАНОВИТЬ ПОКУПКИ"},
					{"buy_ad", "ВЫ ХОТИТЕ ОТКЛЮЧИТЬ РЕКЛАМУ"},
					{"more_games", "БОЛЬШЕ ИГР"},
					{"go", "Вперед!"},
					{"no_inet", "ПРОВЕРЬТЕ СВОЕ ИНТЕРНЕТ-СОЕДИНЕНИЕ"},
					{"reward", "НАГРАДА"},
					{"get_reward", "ПОЛУЧИТЬ НАГРАДУ"},
					{"loading", "ИЩЕМ КОТИКОВ"},
					{"catch_cat", "КОТИК ПОЙМАН"},
					{"lost_cat", "КОТИК УДРАЛ"},
					{"single_wool_ball", "ОБЫЧНЫЙ КЛУБОК"},
					{"many_wool_balls", "ОБЫЧНЫЕ КЛУБКИ"},
					{"one_ball", "ОБЫЧНЫЙ КЛУБОК"},
					{"ten_ball", "10 ОБЫЧНЫХ КЛУБКОВ"},
					{"fifty_ball", "50 ОБЫЧНЫХ КЛУБКОВ"},
					{"single_silver_ball", "СЕРЕБРЯНЫЙ КЛУБОК"},
					{"many_silver_balls", "СЕРЕБРЯНЫЕ КЛУБКИ"},
					{"one_silver_ball", "СЕРЕБРЯНЫЙ КЛУБОК, ИМЕЕТ ДВОЙНУЮ ВЕРОЯТНОСТЬ ПОПАДАНИЯ"},
					{"ten_silver_ball", "10 СЕРЕБРЯНЫХ КЛУБКОВ, ИМЕЮТ ДВОЙНУЮ ВЕРОЯТНОСТЬ ПОПАДАНИЯ"},
					{"fifty_silver_ball", "50 СЕРЕБРЯНЫХ КЛУБКОВ, ИМЕЮТ ДВОЙНУЮ ВЕРОЯТНОСТЬ ПОПАДАНИЯ"},
					{"single_gold_ball", "ЗОЛОТОЙ КЛУБОК"},
					{"many_gold_balls", "ЗОЛОТЫЕ КЛУБКИ"},
					{"gold_1", "ЗОЛОТОЙ КЛУБОК, ГАРАНТИРОВАННО ПОПАДАЕТ В ЦЕЛЬ"},
					{"gold_10", "5 ЗОЛОТЫХ КЛУБКОВ, ГАРАНТИРОВАННО ПОПАДАЕТ В ЦЕЛЬ"},
					{"gold_50", "25 ЗОЛОТЫХ КЛУБКОВ, ГАРАНТИРОВАННО ПОПАДАЕТ В ЦЕЛЬ"},
					{"many_coins", "ЛАПКОМОНЕТЫ"},
					{"coins_500", "500 ЛАПКОМОНЕТ"},
					{"coins_2k", "2000 ЛАПКОМОНЕТ"},
					{"coins_10k", "10000 ЛАПКОМОНЕТ"},
					{"single_lure", "ОБЫЧНАЯ ПРИМАНКА"},
					{"many_lures", "ОБЫЧНЫЕ ПРИМАНКИ"},
					{"lure_1", "ПРОСТАЯ ПРИМАНКА ДЛЯ КОТИКОВ. ДЕЙСТВУЕТ 2 МИНУТЫ"},
					{"lure_1_free", "ПРОСТАЯ ПРИМАНКА ДЛЯ КОТИКОВ. ДЕЙСТВУЕТ 2 МИНУТЫ"},
					{"lure_10", "10 ПРОСТЫХ ПРИМАНОК, ДЕЙСТВУЕТ 2 МИНУТЫ"},
					{"lure_50", "50 ПРОСТЫХ ПРИМАНОК, ДЕЙСТВУЕТ 2 МИНУТЫ"},
					{"single_ticket", "СЧАСТЛИВЫЙ БИЛЕТ"},
					{"many_tickets", "СЧАСТЛИВЫЕ БИЛЕТЫ"},
					{"tikets_5", "СЧАСТЛИВЫЙ БИЛЕТ. ПОТРАТЬТЕ ЕГО ДЛЯ ИГРЫ В БЕСПРОИГРЫШНУЮ ЛОТЕРЕЮ"},
					{"tikets_30", "30 СЧАСТЛИВЫХ БИЛЕТОВ"},
					{"tikets_100", "100 СЧАСТЛИВЫХ БИЛЕТОВ"},
					{"single_potion", "БУТЫЛЕК ЭНЕРГИИ"},
					{"many_potions", "БУТЫЛЬКИ ЭНЕРГИИ"},
					{"energy_1", "5 ВОССТАНАВЛИВАЮЩИХ ЭНЕРГИЮ БУТЫЛЬКОВ"},
					{"energy_1_free", "ЗЕЛЬЕ ВОССТАНАВЛИВАЮТ ЭНЕРГИЮ, ЧТОБЫ НАЙТИ БОЛЬШЕ КОТИКОВ"},
					{"energy_5", "10 ВОССТАНАВЛИВАЮЩИХ ЭНЕРГИЮ БУТЫЛЬКОВ"},
					{"energy_30", "50 ВОССТАНАВЛИВАЮЩИХ ЭНЕРГИЮ БУТЫЛЬКОВ"},
					{"pack_1_title", "СТАРТОВЫЙ ПАКЕТ"},
					{"pack_2_title", "СТАНДАРТ ПАКЕТ"},
					{"pack_3_title", "ПРЕМИУМ ПАКЕТ"},
					{"pack_4_title", "МЕГА ПАКЕТ"},
					{"pack_1", "СТАРТОВЫЙ: 500 МОНЕТ, 5 ЗОЛОТЫХ КЛУБКОВ, 2 ПРИМАНКИ"},
					{"pack_2", "СТАНДАРТ: 1000 МОНЕТ, 10 ЗОЛОТЫХ КЛУБКОВ, 5 ПРИМАНОК"},
					{"pack_3", "ПРЕМИУМ: 5000 МОНЕТ, 20 ЗОЛОТЫХ КЛУБКОВ, 10 ПРИМАНОК"},
					{"pack_4", "МЕГАПАК: 20000 МОНЕТ, 50 ЗОЛОТЫХ КЛУБКОВ, 50 ПРИМАНОК"},
					{"no_gps"+_define.androidCode, "ДЛЯ ИГРЫ НУЖНО ВКЛЮЧИТЬ GPS"},
					{"no_internet"+_define.androidCode, "ДЛЯ ИГРЫ НУЖНО ВКЛЮЧИТЬ ИНТЕРНЕТ"},
					{"no_gps_internet"+_define.androidCode, "ДЛЯ ИГРЫ НУЖНО ВКЛЮЧИТЬ GPS И ИНТЕРНЕТ"},
					{"turn_on"+_define.androidCode, "ВКЛЮЧИТЬ"},
					{"no_gps"+_define.iOSCode, "ВКЛЮЧИТЕ GPS"},
					{"no_internet"+_define.iOSCode, "ВКЛЮЧИТЕ ИНТЕРНЕТ"},
					{"no_gps_internet"+_define.iOSCode, "ВКЛЮЧИТЕ GPS И ИНТЕРНЕТ"},
					{"turn_on"+_define.iOSCode, "ПРОВЕРИТЬ"},
					{"no_coins", "НЕДОСТАТОЧНО МОНЕТ ДЛЯ ПОКУПКИ, ХОТИТЕ ПРИОБРЕСТИ?"},
					{"cat_1", "Мяу-Мяу!"},
					{"cat_2", "Мурр"},
					{"cat_3", "Ха-Ха!"},
					{"cat_4", "Не поймаешь"},
					{"cat_5", "Хочу сосиски!"},
					{"cat_6", "А рыба есть?"},
					{"cat_7", "Поцарапаю!!"},
					{"cat_8", "Что принес?"},
					{"cat_9", "Погладь меня!"},
					{"cat_10", "Промазал"},
					{"miss", "Мимо!"},
					{"map_1", "Раскидываем монеты..."},
					{"map_2", "Раскидываем клубки..."},
					{"map_3", "Ищем когтеточку..."},
					{"map_4", "Воруем сосиски..."},
					{"map_5", "Рассаживаем котов..."},
					{"map_6", "Гладим котов..."},
					{"map_7", "Ищем единокота..."},
					{"map_8", "Слушаем муррчание..."},
					{"map_9", "Покупаем корм..."},
					{"map_10", "Точим когти о мебель..."},
					{"show_ad", "ХОТИТЕ ПОСМОТРЕТЬ ВИДЕО И ПОЛУЧИТЬ "+_define.freeMoneyReward.ToString()+" МОНЕТ?"},
					{"my_cats", "МОИ КОТИКИ"},
					{"lose_game_xp", "ПОПЫТАЙТЕСЬ СНОВА"},
					{"win_game_xp", "ОПЫТА"},
					{"level", "УРОВЕНЬ"},
					{"lvl_up_header", "ПОЗДРАВЛЯЕМ"},
					{"lvl_up_title", "НОВЫЙ УРОВЕНЬ!"},
					{"detail_cat_count", "ТАКИХ КОТИКОВ У ВАС:"},
					{"free_coins", "БЕСПЛАТНЫЕ МОНЕТЫ"},
					{"buy_balls", "5 КЛУБКОВ"},
					{"splash_1", "Не забудь\nвключить\nинтернет!"},
					{"splash_2", "Он нужен\nдля игры!"},
					{"splash_3", "Играй\nв Cats Go"},
					{"splash_4", "Собери\nнас\nвсех!"},
					{"share", "Игра GO Cats No GPS! Ходить по городу и ловить котов!\n#gamedev #indiedev #selrarel #gocats"},
					{"common_cat", "Рядом с вами гуляет кот!"},
					{"rare_cat", "Рядом с вами гуляет редкий кот!"},
					{"epic_cat", "Рядом с вами гуляет очень редкий кот!"},
					{"legend_cat", "Рядом с вами гуляет неуловимый кот!"},
					{"app_name", "Игра GO Cats! Ходить по городу и ловить котов!"},
					{"menu_watch_ad", "за просмотр рекламы"},
					{"menu_watch_ad_in", "ДОСТУПНО ЧЕРЕЗ "},
					{"menu_watch_ad_title", "БЕСПЛАТНЫЕ МОНЕТЫ"},
					{"player_menu_watch_ad_in", "ОСТАЛОСЬ "},
					{"player_menu_watch_ad_title", "ПОЛУЧИТЬ БЕСПЛАТНЫЕ МОНЕТЫ!"},
					{"achieve_detail_title", "НОВОЕ ДОСТИЖЕНИЕ"},
					{"achieve_detail_reward", "НАГРАДА"},
					{"achieve_panel_title", "ДОСТИЖЕНИЯ"},
					{"ach_completed", "ЗАВЕРШЕНО"},
					{"achieve_stub", "ДОСТУПНО С УРОВНЯ 5"},
					{"daily_quest", "ЗАДАНИЯ"},
					{"daily_quest_title", "НОВОЕ ЗАДАНИЕ"},
					{"daily_quest_param", "НЕОБХОДИМО"},
					{"daily_quest_stub", "ДОСТУПНО С УРОВНЯ 3"},
					{"quest_get_reward", "ЗАБРАТЬ НАГРАДУ"},
					{"quest_time_progress", "ОСТАЛОСЬ ВРЕМЕНИ"},
					{"quest_value_progress", "ОСТАЛОСЬ ВЫПОЛНИТЬ"},
					{"fin_tutorial", "ТЕПЕРЬ НАЙДИ ВСЕХ КОТЯТ! УДАЧИ В ПОИСКАХ!"},
					{"not_available_cats", "БОЛЬШЕ КОТЯТ НА УРОВНЕ "},
					{"no_available_quests", "СЛЕДУЮЩЕЕ ЗАДАНИЕ ЧЕРЕЗ "},
					{"lure_add_title", "УПС!"},
					{"lure_add_text", "У ВАС НЕДОСТАТОЧНО ТАКИХ ПРЕДМЕТОВ.\nХОТИТЕ ПЕРЕЙТИ В МАГАЗИН ДЛЯ ПОКУПКИ?"},
					{"watch_ad_fail", "НЕ УДАЛОСЬ ЗАГРУЗИТЬ ВИДЕО, ПРОВЕРЬТЕ СОЕДИНЕНИЕ И ПОПЫТАЙТЕСЬ СНОВА"},
					{"title_balls", "КЛУБКИ"},
					{"title_coins", "МОНЕТЫ"},
					{"title_lures", "ПРИМАНКИ"},
					{"title_tickets", "СЧАСТЛИВЫЕ БИЛЕТЫ"},
					{"title_bundles", "НАБОРЫ"},
					{"title_potions", "ЭНЕРГИЯ"},
					{"prize_window_title", "ПОЗДРАВЛЯЕМ"},
					{"prize_window_text", "ВЫ ВЫИГРАЛИ:"},
					{"fortune_title", "КОЛЕСО ФОРТУНЫ"},
					{"free_tickets", "БЕСПЛАТНЫЕ БИЛЕТИКИ!"},
					{"tickets_add_text", "У ВАС НЕДОСТАТОЧНО ТАКИХ ПРЕДМЕТОВ.\nХОТИТЕ ПЕРЕЙТИ В МАГАЗИН ДЛЯ ПОКУПКИ?"},
					{"halloween_text", "НА ХЕЛЛОУИН 5 НАШИХ КОТЯТ ПЕРЕОДЕЛИСЬ В СТРАШНЫЕ КОСТЮМЫ! УСПЕЙ ПОЙМАТЬ ВСЕХ ДО 11 НОЯБРЯ!"},
					{"choose_player", "ВЫБЕРИ ПЕРСОНАЖА"},
					{"choose", "СОЗДАТЬ"},
					{"energy_lost", "ВЫ УСТАЛИ"},
					{"no_energy", "ДЛЯ ВОССТАНОВЛЕНИЯ СИЛ ИСПОЛЬЗУЙТЕ БУТЫЛЬКИ С ЭНЕРГИЕЙ, ИЛИ МОЖЕТЕ ПРОСМОТРЕТЬ ВИДЕО, ИЛИ МОЖЕТЕ ПОДОЖДАТЬ"},
					{"energy_use", "ИСПОЛЬЗОВАТЬ"},
					{"energy_video", "СМОТРЕТЬ ВИДЕО"},
					{"energy_buy", "КУПИТЬ БУТЫЛЕК"},
					{"tutorial_1", "ИСПОЛЬЗУЙТЕ КОРМ, ЧТОБЫ ПРИМАНИТЬ КОТИКОВ"},
					{"tutorial_2", "УПРАВЛЯЙТЕ ПЕРСОНАЖЕМ ДВИЖЕНИЕМ ПАЛЬЦА"},
					{"tutorial_title", "ОБУЧЕНИЕ"},
					{"coming_soon", "СКОРО БУДЕТ"},
					{"cat_frolic", "РЕЗВОСТЬ:"},
					{"pvp_find", "ПОИСК"},
					{"pvp_fight", "МАТЧ!"},
					{"user_name_stub", "ВВЕДИТЕ ИМЯ..."},
					{"user_win_label", "ВЫ ПОБЕДИЛИ!"},
					{"user_lose_label", "ВЫ ПРОИГРАЛИ:("},
					{"name_check", "ПРОВЕРКА ИМЕНИ"},
					{"name_check_error", "УЖЕ ИСПОЛЬЗУЕТСЯ :("},
					{"find_enemy_text", "ПОИСК ПРОТИВНИКА"},
					{"pvp_add_text", "ВЫ ИСЧЕРПАЛИ ПОПЫТКИ НА АРЕНЕ, ПОДОЖДИТЕ, ИЛИ ПОСМОТРИТЕ ВИДЕО И ПОЛУЧИТЕ +2 ПОПЫТКИ"},
					{"choose_team_title", "НАБОР КОМАНДЫ"},
					{"agreex2coins", "ДА, УДВОИТЬ"},
					{"match3again", "ИГРАТЬ ЕЩЕ"},
					{"match3over", "ИГРА ЗАВЕРШЕНА"},
					{"match3youwin", "ВЫИГРАНО:"},
					{"match3doublevideo", "УДВОИТЬ СЧЕТ ЗА ПРОСМОТР ВИДЕО?"},
					{"christmas_text", "НОВОГОДНИЕ КОТЯТА УЖЕ ЖДУТ ТЕБЯ, СОБЕРИ ИХ ВСЕХ!!!"}
					#endregion
				}
			},
			{
				Language.EN,
				new Dictionary<string, string> () 
				{
					#region EN
					{"play", "PLAY"},
					{"ad", "TURN OFF AD"},
					{"restore", "RESTORE PURCHASES"},
					{"buy_ad", "DO YOU WANT TURN OFF AD"},
					{"more_games", "MORE GAMES"},
					{"no_inet", "CHECK YOUR INTERNET CONNECTION"},
					{"reward", "YOUR REWARD"},
					{"get_reward", "GET REWARD"},
					{"loading", "FIND CATS"},
					{"catch_cat", "CAT CATCHED"},
					{"lost_cat", "CAT LOST"},
					{"single_wool_ball", "WOOL BALL"},
					{"many_wool_balls", "WOOL BALLS"},
					{"one_ball", "WOOL BALL"},
					{"ten_ball", "10 WOOL BALLS"},
					{"fifty_ball", "50 WOOL BALLS"},
					{"single_silver_ball", "SILVER BALL"},
					{"many_silver_balls", "SILVER BALLS"},
					{"one_silver_ball", "1 SILVER BALL, EFFICIENCY BETTER FOR 50%"},
					{"ten_silver_ball", "10 SILVER BALLS, EFFICIENCY BETTER FOR 50%"},
					{"fifty_silver_ball", "50 SILVER BALLS, EFFICIENCY BETTER FOR 50%"},
					{"single_gold_ball", "GOLDEN BALL"},
					{"many_gold_balls", "GOLDEN BALLS"},
					{"gold_1", "1 GOLDEN BALL, HIT GUARANTEE 100%!"},
					{"gold_10", "5 GOLDEN BALLS, HIT GUARANTEE 100%!"},
					{"gold_50", "25 GOLDEN BALLS, HIT GUARANTEE 100%!"},
					{"many_coins", "COINS"},
					{"coins_500", "500 COINS"},
					{"coins_2k", "2000 COINS"},
					{"coins_10k", "10000 COINS"},
					{"single_lure", "SIMPLE LURE"},
					{"many_lures", "SIMPLE LURES"},
					{"lure_1", "FOOD LURES CATS, EXPIRATION TIME 2 MINUTES"},
					{"lure_1_free", "FOOD LURES CATS, EXPIRATION TIME 2 MINUTES"},
					{"lure_10", "10 FOOD LURES CATS, EXPIRATION TIME 2 MINUTES"},
					{"lure_50", "50 FOOD LURES CATS, EXPIRATION TIME 2 MINUTES"},
					{"single_ticket", "LUCKY TICKET"},
					{"many_tickets", "LUCKY TICKETS"},
					{"tikets_5", "LUCKY TICKET. USED TO PLAY IN WHEEL OF FORTUNE"},
					{"tikets_30", "30 LUCKY TICKETS"},
					{"tikets_100", "100 LUCKY TICKETS"},
					{"single_potion", "ENERGY BOTTLE"},
					{"many_potions", "ENERGY BOTTLES"},
					{"energy_1", "5 ENERGY BOTTLES"},
					{"energy_1_free", "ENERGY BOTTLE RETORES THE ENERGY, IT'S NECESSARY FOR MOTION"},
					{"energy_5", "10 ENERGY BOTTLES"},
					{"energy_30", "50 ENERGY BOTTLES"},
					{"pack_1_title", "BEGINNER BUNDLE"},
					{"pack_2_title", "STANDART BUNDLE"},
					{"pack_3_title", "PREMIUM BUNDLE"},
					{"pack_4_title", "AWESOME BUNDLE"},
					{"pack_1", "BEGIINER: 500 COINS, 5 GOLDEN BALLS, 2 LURES"},
					{"pack_2", "STANDART: 1000 COINS, 10 GOLDEN BALLS, 5 LURES"},
					{"pack_3", "PREMIUM: 5000 COINS, 20 GOLDEN BALLS, 10 LURES"},
					{"pack_4", "AWESOME: 20000 COINS, 50 GOLDEN BALLS, 50 LURES"},
					{"no_gps", "TURN ON GPS TO PLAY THE GAME"},
					{"no_internet", "TURN ON INTERNET TO PLAY THE GAME"},
					{"no_gps_internet", "TURN ON GPS AND INTERNET TO PLAY THE GAME"},
					{"no_coins", "YOU DON'T HAVE ENOUGH MONEY, DO YOU WANNA BUY COINS?"},
					{"no_gps"+_define.androidCode, "TURN ON GPS TO PLAY THE GAME"},
					{"no_internet"+_define.androidCode, "TURN ON INTERNET TO PLAY THE GAME"},
					{"no_gps_internet"+_define.androidCode, "TURN ON GPS AND INTERNET TO PLAY THE GAME"},
					{"turn_on"+_define.androidCode, "TURN ON"},
					{"no_gps"+_define.iOSCode, "TURN ON GPS"},
					{"no_internet"+_define.iOSCode, "TURN ON INTERNET"},
					{"no_gps_internet"+_define.iOSCode, "TURN ON GPS AND INTERNET"},
					{"turn_on"+_define.iOSCode, "TRY AGAIN"},
					{"cat_1", "Meow-Meow!"},
					{"cat_2", "Purrr"},
					{"cat_3", "Ha-Ha!"},
					{"cat_4", "Get away"},
					{"cat_5", "I want sausages!"},
					{"cat_6", "Give me a fish!"},
					{"cat_7", "I'll scratch!!"},
					{"cat_8", "It's for me?"},
					{"cat_9", "Stroke me!"},
					{"cat_10", "You missed"},
					{"miss", "Missed!"},
					{"map_1", "Throw the coins..."},
					{"map_2", "Throw the balls..."},
					{"map_3", "Looking for scratcher..."},
					{"map_4", "Steal the sausages..."},
					{"map_5", "Place the cats..."},
					{"map_6", "Caress the cats..."},
					{"map_7", "Find a unicorn cat..."},
					{"map_8", "Hear a purr-purr.."},
					{"map_9", "Buy a catfood..."},
					{"map_10", "Sharp claws at the furniture..."},
					{"show_ad", "DO YOU WANNA SHOW VIDEO AD AND TAKE "+_define.freeMoneyReward.ToString()+" COINS?"},
					{"my_cats", "MY CATS"},
					{"lose_game_xp", "SORRY, TRY AGAIN"},
					{"win_game_xp", "POINTS"},
					{"level", "LEVEL"},
					{"lvl_up_header", "CONGRATULATIONS"},
					{"lvl_up_title", "NEW LEVEL!"},
					{"detail_cat_count", "QUANTITY OF THIS CAT:"},
					{"free_coins", "FREE COINS"},
					{"buy_balls", "BUY 5 BALLS"},
					{"splash_1", "Don't forget\nturn on\ninternet!"},
					{"splash_2", "It needs\nfor the game!"},
					{"splash_3", "Play into\nCats Go"},
					{"splash_4", "Collect all\n of us!"},
					{"share", "Game GO Cats No GPS! Walk around town and catch the cats!\n#gamedev #indiedev #selrarel #gocats"},
					{"common_cat", "Next to you is walking a cat!"},
					{"rare_cat", "Next to you is walking a rare cat!"},
					{"epic_cat", "Next to you is walking a very rare cat!"},
					{"legend_cat", "Next to you is walking a elusive cat!"},
					{"app_name", "Game GO Cats! Walk around town and catch the cats!"},
					{"menu_watch_ad", "FOR AD WATCHING"},
					{"menu_watch_ad_in", "AVAILABLE THROUGH "},
					{"menu_watch_ad_title", "FREE COINS"},
					{"player_menu_watch_ad_in", "AVAILABLE THROUGH "},
					{"player_menu_watch_ad_title", "GET FREE COINS!"},
					{"achieve_detail_title", "NEW ACHIEVMENT"},
					{"achieve_detail_reward", "REWARD"},
					{"achieve_panel_title", "ACHIEVMENTS"},
					{"ach_completed", "COMPLETED"},
					{"achieve_stub", "AVAILABLE SINCE LEVEL 5"},
					{"daily_quest", "DAILY QUESTS"},
					{"daily_quest_title", "NEW DAILY QUEST"},
					{"daily_quest_param", "NECESSARY COUNT"},
					{"daily_quest_stub", "AVAILABLE SINCE LEVEL 3"},
					{"quest_get_reward", "GET REWARD"},
					{"quest_time_progress", "TIME LEFT"},
					{"quest_value_progress", "ITEMS LEFT"},
					{"fin_tutorial", "LET'S FIND ALL CATS! COLLECT THEM ALL!"},
					{"not_available_cats", "MORE CATS SINCE LEVEL "},
					{"no_available_quests", "NEXT DAILY QUEST AFTER "},
					{"lure_add_title", "OOOPS!"},
					{"lure_add_text", "YOU DON'T HAVE ENOUGH LURES.\nDO YOU WANNA GO TO THE SHOP AND BY IT?"},
					{"watch_ad_fail", "SORRY, VIDEO DOESN'T LOADED, PLEASE CHECK YOUR INTERNET CONNECTION AND TRY AGAIN"},
					{"title_balls", "BALLS"},
					{"title_coins", "COINS"},
					{"title_lures", "LURES"},
					{"title_tickets", "LUCKY TICKETS"},
					{"title_bundles", "BUNDLES"},
					{"title_potions", "ENERGY"},
					{"prize_window_title", "CONGRATULATIONS"},
					{"prize_window_text", "YOU WON:"},
					{"fortune_title", "WHEEL OF FORTUNE"},
					{"free_tickets", "GET FREE TICKETS!"},
					{"tickets_add_text", "YOU DON'T HAVE ENOUGH TICKETS.\nDO YOU WANNA GO TO THE SHOP AND BY IT?"},
					{"halloween_text", "ON HALLOWEEN 5 CATS DRESSED IN SCARY COSTUMES! SEIZE YOUR CHANCE TO CATCH THEM ALL BEFORE NOVEMBER 11th!"},
					{"choose_player", "CHOOSE CHARACTER"},
					{"choose", "APPLY"},
					{"energy_lost", "YOU ARE TIRED"},
					{"no_energy", "YOU CAN DRINK THE ENERGY BOTTLE OR WATCH VIDEO AND RESTORE ENERGY OR WAIT"},
					{"energy_use", "USE BOTTLE"},
					{"energy_video", "WATCH VIDEO"},
					{"energy_buy", "BUY BOTTLES"},
					{"tutorial_1", "USE FOOD TO LURE CATS"},
					{"tutorial_2", "MOVE FINGER TO MOVE PLAYER"},
					{"tutorial_title", "TUTORIAL"},
					{"coming_soon", "COMING SOON"},
					{"cat_frolic", "FROLIC:"},
					{"pvp_find", "FIND"},
					{"pvp_fight", "MATCH!"},
					{"user_name_stub", "ENTER NAME..."},
					{"user_win_label", "YOU WON!"},
					{"user_lose_label", "YOU LOSE:("},
					{"name_check", "CHECK YOUR NAME"},
					{"name_check_error", "ALREADY USED :("},
					{"find_enemy_text", "FIND ENEMY"},
					{"pvp_add_text", "YOU DON'T HAVE ARENA'S EVENTS, WAIT FOR COLLECT OR WATCH VIDEO AND COOLECT 2 EVENTS"},
					{"choose_team_title", "CHOOSE CAT"},
					{"agreex2coins", "GET A LOT OF COINS!"},
					{"match3again", "PLAY MORE!"},
					{"match3over", "GAME COMPLETE!"},
					{"match3youwin", "GET:"},
					{"match3doublevideo", "WATCH THE VIDEO FOR A DOUBLING OF COINS!"},
					{"christmas_text", "CHRISTMAS CATS ALREADY HERE, COLLECT THEM ALL!!!"}
					#endregion
				}
			}
		};
		// cat names
		_localizedCats = new Dictionary<Language, Dictionary<int, string>>() 
		{
			{
				Language.RU,
				new Dictionary<int, string>() 
				{
					#region RU
					{0, "НЕИЗВЕСТНЫЙ"},			//unknown
					{1, "СНЕЖОК"},				//love
					{2, "ЯЖИРАФ"},				//giraffe
					{3, "ЖЕЛТОПУЗ"},			//yellow
					{4, "ЗЕЛЕНКА"},				//green
					{5, "НОЧНОЙ КОТИК"},		//night
					{6, "КОТ С СЕРДЦЕМ"},		//heart
					{7, "СОЛНЫШКО"},			//sun
					{8, "ЗАЙКА"},				//easter
					{9, "ПОВАРЕНОК"},			//cook
					{10, "ШОКОЛАДКА"},			//chocolate
					{11, "ВИННИ"},				//winni
					{12, "МЫШОНОК"},			//mouse
					{13, "КОТОСОВА"},			//owl
					{14, "ГЛАЗАСТИК"},			//glaza
					{15, "МОДНЫЙ КОТ"},			//cheetah
					{16, "КОТ ГАВ"},			//woof
					{17, "КОТ С КУРОЧКОЙ"},		//chicken
					{18, "СПА КОТИК"},			//spa
					{19, "ЙОГА-КОТ"},			//yoga
					{20, "ТВ-КОТ"},				//tv
					{21, "КОТЕНОК С УТРА"},		//monday
					{22, "МАТИЛЬДА"},			//matilda
					{23, "КОТ В КИНО"},			//movie
					{24, "ВЫХОДНОЙ КОТ"},		//holiday
					{25, "МИЛКИН"},				//milkin
					{26, "РЫЖИК"},				//ginger
					{27, "БРОДЯГА"},			//street
					{28, "НАИВНЯХА"},			//silly
					{29, "ЧЕРНЫЙ БЕЛЬ"},		//bw
					{30, "СЕРЫЙ"},				//grey
					{31, "НОЧНОЙ ВОРИШКА"},		//black
					{32, "НИНДЗЯ КОТИК"},		//ninja
					{33, "МОРЯЧОК"},			//sailor
					{34, "СИАМЕЦ"},				//siam
					{35, "РАЗБОЙНИК"},			//rogue
					{36, "КОТ СО ШРАМОМ"},		//scar
					{37, "ПЯТНАШКА"},			//stone
					{38, "МИЛАХА"},				//kitty
					{39, "ПЕЧАЛЬКА"},			//cry
					{40, "КОРАБЕЛЬНЫЙ КОТ"},		//sea
					{41, "ХМУРНЯШ"},			//moody
					{42, "КОТОСВИН"},			//pig
					{43, "СИНОБИ КОТ"},			//shinobi
					{44, "ВЕЗУНЧИК"},			//lucky
					{45, "КОТ СИЛЬВЕР"},			//pirate
					{46, "СКЕПТЯРА"},			//sceptic
					{47, "ПЛЯЖНАЯ КИСКА"},			//beach
					{48, "КАПИТАН КОТ"},			//captain
					{49, "ДЭДМУР"},				//deadpurr
					{50, "ЕДИНОРОЖЕК"},			//unicorn
					{51, "ВЕДЕРКО"},			//spacetrooper
					{52, "ИМПЕРСКИЙ КОТ"},			//stormtrooper
					{53, "БОББА КОТ"},			//bobba
					{54, "КОТ РЕН"},			//ren
					{55, "ДАРТ КОТ"},			//darth
					{56, "СУПЕРКОТ"},			//superkat
					{57, "ЖЕЛЕЗНЫЙ КОТ"},			//iron
					{58, "КОТ ЛОГАН"},			//logan
					{59, "ЛОКОТИК"},			//locat
					{60, "КОТ ГРОМА"}			//thunder
					#endregion
				}
			},
			{
				Language.EN,
				new Dictionary<int, string>() 
				{
					#region EN
					{0, "HIDDEN CAT"},		//unknown
					{1, "SNOW CAT"},		//love
					{2, "GIRAFFE CAT"},		//giraffe
					{3, "YELLOW CAT"},		//yellow
					{4, "GREEN CAT"},		//green
					{5, "NIGHT CAT"},		//night
					{6, "BIG HEART"},		//heart
					{7, "SUNNY"},			//sun
					{8, "BUNNY"},			//easter
					{9, "COOKING CAT"},		//cook
					{10, "CHOCOLATE"},		//chocolate
					{11, "WINNIE"},			//winni
					{12, "MOUSE CAT"},		//mouse
					{13, "CAT-OWL"},		//owl
					{14, "COLORED EYES"},	//glaza
					{15, "CHEETAH CAT"},	//cheetah
					{16, "KITTEN WOOF"},	//woof
					{17, "CHICKEN WITH CAT"},//chicken
					{18, "SPA-CAT"},		//spa
					{19, "YOGA CAT"},		//yoga
					{20, "TV-CAT"},			//tv
					{21, "MONDAY CAT"},		//monday
					{22, "MATILDA"},		//matilda
					{23, "MOVIE CAT"},		//movie
					{24, "HOLIDAY CAT"},	//holiday
					{25, "MILKY CAT"},		//milkin
					{26, "RED CAT"},		//ginger
					{27, "STREET CAT"},		//street
					{28, "SILLY CAT"},		//silly
					{29, "B&W CAT"},		//bw
					{30, "GREY CAT"},		//grey
					{31, "BLACK CAT"},		//black
					{32, "NINJA CAT"},		//ninja
					{33, "SAILOR CAT"},		//sailor
					{34, "SIAMESE CAT"},	//siam
					{35, "ROGUE CAT"},		//rogue
					{36, "SCARCAT"},		//scar
					{37, "SPOTTED CAT"},	//stone
					{38, "LITTLE CAT"},		//kitty
					{39, "CRYING CAT"},		//cry
					{40, "SEACAT"},			//sea
					{41, "GRUMPY CAT"},		//moody
					{42, "THE PIG CAT"},	//pig
					{43, "SHINOBI CAT"},	//shinobi
					{44, "LUCKY CAT"},		//lucky
					{45, "PIRATE CAT"},		//pirate
					{46, "SCEPTIC CAT"},	//sceptic
					{47, "BEACH CAT"},		//beach
					{48, "CAPTAIN CAT"},	//captain
					{49, "DEADPURR"},		//deadpurr
					{50, "UNICORN CAT"},	//unicorn
					{51, "SPACETROOPER CAT"},//spacetrooper
					{52, "STORMTROOPER CAT"},//stormtrooper
					{53, "BOBBA CAT"},		//bobba
					{54, "REN CAT"},		//ren
					{55, "DARTH CAT"},		//darth
					{56, "SUPERCAT"},		//superkat
					{57, "IRON CAT"},		//iron
					{58, "LOGAN CAT"},		//logan
					{59, "LOCAT"},			//locat
					{60, "THUNDER CAT"}		//thunder
					#endregion
				}
			}
		};
		// Both languages list the same six Rarity keys. A Rarity value added to the enum later has
		// no label until it is added to each language here.
		_localizedRarity = new Dictionary<Language, Dictionary<Rarity, string>>() 
		{
			{
				Language.RU,
				new Dictionary<Rarity, string>() 
				{
					{Rarity.COMMON, "ОБЫЧНЫЙ"},
					{Rarity.RARE, "РЕДКИЙ"},
					{Rarity.EPIC, "ОЧЕНЬ РЕДКИЙ"},
					{Rarity.LEGENDARY, "НЕУЛОВИМЫЙ"},
					{Rarity.UNIQUE, "УНИКАЛЬНЫЙ"},
					{Rarity.PROMO, "ПРОМО"}
				}
			},
			{
				Language.EN,
				new Dictionary<Rarity, string>() 
				{
					{Rarity.COMMON, "BASE"},
					{Rarity.RARE, "RARE"},
					{Rarity.EPIC, "VERY RARE"},
					{Rarity.LEGENDARY, "ELUSIVE"},
					{Rarity.UNIQUE, "UNIQUE"},
					{Rarity.PROMO, "PROMO"}
				}
			}
		};
		// Each language maps the same key, "wheel_start", to its own image path under
		// Images/fortune_wheel, the RU one ending in "_ru". Callers ask for one key and receive
		// the variant for activeLanguage.
		_localizedSprites = new Dictionary<Language, Dictionary<string, Sprite>>() 
		{
			{
				Language.RU,
				new Dictionary<string, Sprite>()
				{
					{"wheel_start", Resources.Load<Sprite> ("Images/fortune_wheel/wheel_start_ru")}
				}
			},
			{
				Language.EN,
				new Dictionary<string, Sprite>()
				{
					{"wheel_start", Resources.Load<Sprite> ("Images/fortune_wheel/wheel_start")}
				}
			}
		};
		// achivements names
		_localizedAchiveNames = new Dictionary<Language, Dictionary<int, string>>() 
		{
			{
				Language.RU,
				new Dictionary<int, string>() 
				{
					{0, "НЕИЗВЕСТНО"},
					{1, "ПЕРВОЕ ЗОЛОТО"},
					{2, "ПЕРВОЕ СЕРЕБРО"},
					{3, "А МОГ БЫТЬ ШАРФИК..."},
					{4, "А МОГ БЫТЬ СВИТЕР..."},
					{5, "МНОГО СВИТЕРОВ"},
					{6, "КОТЕЙКА"},
					{7, "ЭТО ЦЕЛАЯ КОЛЛЕКЦИЯ!"},
					{8, "НЕ ОСТАНАВЛИВАЙСЯ!.."},
					{9, "СНАЙПЕР"},
					{10, "ВИРОТУОЗ"},
					{11, "НЕВЕРОЯТНЫЙ"},
					{12, "ЛЮБИТЕЛЬ"},
					{13, "ИССЛЕДОВАТЕЛЬ"},
					{14, "ПУТЕШЕСТВЕННИК"},
					{15, "НЕУДЕРЖИМЫЙ"}
				}
			},
			{
				Language.EN,
				new Dictionary<int, string>() 
				{
					{0, "UNKNOWN"},
					{1, "THE FIRST GOLD!"},
					{2, "THE FIRST SILVER!"},
					{3, "A SCHARF CAN BE"},
					{4, "COULD BE A SWEATER"},
					{5, "TOO MUCH SWEATERS"},
					{6, "KITTY!"},
					{7, "IT'S THE WHOLE COLLECTION!"},
					{8, "DON'T STOP!.."},
					{9, "SNIPER"},
					{10, "VIRTUOSO"},
					{11, "INCREDIBLE"},
					{12, "NEWBIE"},
					{13, "RESEARCHER"},
					{14, "TRAVELER"},
					{15, "IRREPRESSIBLE"}
				}
			}
		};
		// achivements text
		_localizedAchivesText = new Dictionary<Language, Dictionary<int, string>>() 
		{
			{
				Language.RU,
				new Dictionary<int, string>() 
				{
					{0, "Неизвестно"},
					{1, "Используйте золотой клубок"},
					{2, "Используйте серебряный клубок"},
					{3, "Потратьте 30 клубков"},
					{4, "Потратьте 500 клубков"},
					{5, "Потратьте 2000 клубков"},
					{6, "Поймайте кота"},
					{7, "Поймайте 40 котов"},
					{8, "Поймайте 200 котов"},
					{9, "Поймайте котика с первого раза"},
					{10, "Поймайте котика с 10го раза"},
					{11, "Изловите 50 котиков зa день"},
					{12, "Пройдите 10 км"},
					{13, "Пройдите 100 км"},
					{14, "Пройдите 500 км"},
					{15, "Пройдите 20 км за день"}
				}
			},
			{
				Language.EN,
				new Dictionary<int, string>() 
				{
					{0, "Unknown"},
					{1, "Use the golden ball"},
					{2, "Use the silver ball"},
					{3, "Spend 30 any balls"},
					{4, "Spend 500 any balls"},
					{5, "Spend 2000 any balls"},
					{6, "Catch a cat"},
					{7, "Catch 40 cats"},
					{8, "Catch 200 cats"},
					{9, "Catch a cat with first attempt"},
					{10, "Catch a cat with 10th attempt"},
					{11, "Catch 50 cats per one day"},
					{12, "Pass 10 km"},
					{13, "Pass 100 km"},
					{14, "Pass 500 km"},
					{15, "Pass 20 km per one day"}
				}
			}
		};
		// daily quest names
		_localizedDailyQuestNames = new Dictionary<Language, Dictionary<int, string>>() 
		{
			{
				Language.RU,
				new Dictionary<int, string>() 
				{
					{0, "Неизвестно"},
					{2, "СОБЕРИ КЛУБКИ"},
					{3, "СОБЕРИ МОНЕТЫ"},
					{1, "ПОТРАТЬ КЛУБКИ"},
					{4, "ИЗЛОВИ КОТИКОВ"},
					{5, "ПРОЙДИ ДИСТАНЦИЮ"}
				}
			},
			{
				Language.EN,
				new Dictionary<int, string>() 
				{
					{0, "Unknown"},
					{2, "COLLECT BALLS"},
					{3, "COLLECT COINS"},
					{1, "SPEND BALLS"},
					{4, "CATCH CATS"},
					{5, "WALK"}
				}
			}
		};
	}

	/// <summary>
	/// Returns the body text for key in activeLanguage by indexing _localizedTexts first by
	/// language, then by key. For example, with activeLanguage set to EN, "play" gives "PLAY",
	/// while "go" gives an empty string because only the RU table has it. None of the stored texts
	/// is empty, so an empty result always means the lookup failed.
	/// </summary>
	public static string GetTextValue(string key)
	{
		// Starts as the empty string so that the failure path, which leaves it untouched, returns
		// empty rather than null.
		string value = String.Empty;
		// Guards both indexers. If the static constructor itself fails, that exception is thrown
		// at the call site before this block runs, so it is not caught here.
		try
		{
			// The outer indexer throws KeyNotFoundException when activeLanguage has no table, the
			// inner one when the key is absent, and a null key throws ArgumentNullException. All
			// of these fall into the empty catch and leave value as String.Empty.
			value = _localizedTexts[activeLanguage][key];
		}
		catch(Exception e)
		{}

		// Either the stored text or String.Empty; callers cannot tell a missing language from a
		// missing key.
		return value;
	}

	/// <summary>
	/// Returns the sprite for key in activeLanguage from _localizedSprites, or null when the
	/// language or key is missing or the key is null. Unlike the string getters, it returns
	/// directly from both branches instead of using a local default.
	/// </summary>
	public static Sprite GetSpriteValue(string key)
	{
		// Covers both dictionary lookups so that a KeyNotFoundException or ArgumentNullException
		// becomes a null result.
		try
		{
			// May also return null without any exception, when Resources.Load found no asset at
			// the stored path.
			return _localizedSprites[activeLanguage][key];
		}
		catch(Exception e)
		{
			// Null is the failure value here. Callers that assign it to a UI image get no sprite
			// rather than an exception.
			return null;
		}
	}

	/// <summary>
	/// Returns the localized name for a cat id from _localizedCats. For example, under EN, id 7
	/// gives "SUNNY", id 0 gives the placeholder "HIDDEN CAT", and id 61 or any negative id gives
	/// an empty string.
	/// </summary>
	public static string GetCatName(int id)
	{
		// Stays empty unless the lookup below succeeds.
		string value = String.Empty;
		// Catches a missing language or missing id, so out-of-range ids never throw.
		try
		{
			// The integer key cannot be null, so the only failures here are an unknown language or
			// an id outside the defined set.
			value = _localizedCats[activeLanguage][id];
		}
		catch(Exception e)
		{}

		// Empty string for an unknown id, not the id 0 placeholder; callers wanting the
		// placeholder text must ask for id 0 themselves.
		return value;
	}

	/// <summary>
	/// Returns the label for a Rarity value in activeLanguage. For example, under RU, Rarity.EPIC
	/// gives "ОЧЕНЬ РЕДКИЙ". A Rarity value with no entry gives an empty string.
	/// </summary>
	public static string GetRarityText(Rarity type)
	{
		// Default returned when the lookup below throws.
		string value = String.Empty;
		// Covers the language lookup and the rarity lookup together.
		try
		{
			// Rarity is an enum, so any integer cast to Rarity can reach this line. Values without
			// an entry throw KeyNotFoundException, which the catch absorbs.
			value = _localizedRarity[activeLanguage][type];
		}
		catch(Exception e)
		{}

		// The label, or String.Empty when either lookup failed.
		return value;
	}

	/// <summary>
	/// Returns the achievement title for an id from _localizedAchiveNames. It is used alongside
	/// GetAchiveText with the same id. For example, under EN, id 9 gives "SNIPER", and id 16 gives
	/// an empty string.
	/// </summary>
	public static string GetAchiveName(int id)
	{
		// Kept as the result when the language or id is missing.
		string value = String.Empty;
		// Absorbs KeyNotFoundException from either dictionary.
		try
		{
			// Reads the per-language table and then the entry for id; both indexers can throw for
			// unknown keys.
			value = _localizedAchiveNames[activeLanguage][id];
		}
		catch(Exception e)
		{}

		// Title text, or String.Empty on any lookup failure.
		return value;
	}

	/// <summary>
	/// Returns the achievement description for an id from _localizedAchivesText. For example, under
	/// EN, id 12 gives "Pass 10 km". Ids outside 0 to 15 give an empty string.
	/// </summary>
	public static string GetAchiveText(int id)
	{
		// Empty default for the catch path.
		string value = String.Empty;
		// Both the language and the id lookup happen inside this block.
		try
		{
			// Reads from _localizedAchivesText, not _localizedAchiveNames, even though the ids are
			// the same; mixing the two tables would swap titles and descriptions.
			value = _localizedAchivesText[activeLanguage][id];
		}
		catch(Exception e)
		{}

		// Description, or String.Empty if no entry exists for the language or id.
		return value;
	}

	/// <summary>
	/// Returns the daily quest name for an id from _localizedDailyQuestNames. For example, under
	/// RU, id 5 gives "ПРОЙДИ ДИСТАНЦИЮ". Ids outside 0 to 5 give an empty string.
	/// </summary>
	public static string GetQuestText(int id)
	{
		// Returned unchanged when the lookup fails.
		string value = String.Empty;
		// Covers the lookup so an unknown quest id cannot throw to the caller.
		try
		{
			// The order in which the ids were written in the initializer does not matter; id 1 is
			// found by key like any other.
			value = _localizedDailyQuestNames[activeLanguage][id];
		}
		catch(Exception e)
		{}

		// Quest name, or String.Empty when the language or id has no entry.
		return value;
	}
}
