/// <summary>
/// A member of the player's guild; its defence post changes go to the player's guild.
/// </summary>
public class RTPGuildMember : RTPGuildMember_Client
{
	/// <summary>
	/// The post held before is the guild's record of it (memberDefPosts), since a member synced
	/// again comes as a new object.
	/// </summary>
	public override void OnUpdateDefPost(byte defPost)
	{
		int lastDefPost;
		Main.gPlayer.gGuild.memberDefPosts.TryGetValue(memberUID, out lastDefPost);
		Main.gPlayer.gGuild.OnUpdateGuildMemberDefPost(memberUID, defPost, lastDefPost);
	}
}
