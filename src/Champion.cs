public class Champion {
    public int index;
    public int level;
    public int[] skillLevel = new int[4];
    public Item[] equip = new Item[6];
}

public class Item {
    public const string AD = "AD", AP = "AP";
    public const int Damage_Per_Level = 10;

    public string name;
    public string type;
    public int index;
    public int level;
}
