// Stand-in for the publisher's in-app purchases (IapManager): there is no store, nothing is bought.
public static class IapManager
{
    public static void Init() { }
}
