namespace FormulaParse
{
}
