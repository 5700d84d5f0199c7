internal class AssemblyBootstrap
{
    static AssemblyBootstrap()
    {
        // The same start-up call as RuntimeBootstrap, triggered by the first use of this type
        // instead.
        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.CcHZl53jD();
    }
}
