using System.Collections.Generic;

namespace CymeVio
{
    /// <summary>The kinds of room: windows that share one kind of event check into its room.</summary>
    public enum RoomType { Gui, Command, Mesh, rtDocument }

    /// <summary>
    /// What a room member tells the others. The kinds between eetGroup and eetOption are document
    /// changes that a view-properties list follows.
    /// </summary>
    public enum EchoType { REENTER, PER_ENTER, PER_EXIT, eetGroup, Draw, eetOption }

    /// <summary>A window that checks into a room and hears the other members' echoes.</summary>
    public interface RoomMember
    {
        void CheckIn(ref Room room);
        void CheckOut(ref Room room);
        void Echo(RoomMember Caller, EchoType echoType);
        void ReturnEcho(RoomMember Sender, EchoType receiveType);
    }

    /// <summary>A group of members; an echo from one reaches every other, which answers back.</summary>
    public class Room
    {
        private readonly List<RoomMember> members = new List<RoomMember>();

        public void Accept(RoomMember member)
        {
            if (!members.Contains(member)) members.Add(member);
        }

        public void Remove(RoomMember member)
        {
            members.Remove(member);
        }

        public void Echo(RoomMember caller, EchoType echoType)
        {
            foreach (RoomMember member in members.ToArray())
            {
                if (member == caller) continue;
                member.Echo(caller, echoType);
                if (caller != null) caller.ReturnEcho(member, echoType);
            }
        }
    }

    /// <summary>Hands out the one room of each kind.</summary>
    public class RoomManager
    {
        public static readonly RoomManager INSTANCE = new RoomManager();
        private readonly Dictionary<RoomType, Room> rooms = new Dictionary<RoomType, Room>();

        public Room RequestRoom(RoomType type)
        {
            Room room;
            if (!rooms.TryGetValue(type, out room)) rooms[type] = room = new Room();
            return room;
        }
    }
}
