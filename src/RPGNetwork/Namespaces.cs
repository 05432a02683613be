// The project's own namespaces that RPGNetwork/SortAndRankEnums.cs and RTPAccount_Client.cs name in
// their using lines. Their contents live in the global namespace in this client, so they hold
// nothing yet.
namespace RPG { }
namespace Partner { }
namespace Item { }
namespace PationCountryWar { }
namespace MyPlayer { }
namespace Dradenia.Utils { }
