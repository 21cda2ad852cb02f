/*
 * Builds an octree of an image's colours, merges its deepest branches until no more than maxColors
 * leaves remain, and produces an 8-bit indexed bitmap whose palette holds each leaf's average
 * colour. Quantize drives the whole pass: it reads the pixels, inserts each one through FindLeaf,
 * calls Reduce whenever there are too many leaves, numbers the leaves with FillPalette, and then
 * maps every pixel to its leaf index. The tree, the reducible lists and the leaf count are fields
 * that each Quantize call resets.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace IxroLin.ImageQuantization
{
    //Réduit une image à une palette d'au plus maxColors couleurs par un octree de maxColorBits niveaux
    public class OctreeQuantizer
    {
        private class Node
        {
            public bool Leaf;
            public int Count;
            public long Red, Green, Blue;
            public Node[] Children;
            public int Index;
        }

        private int maxColors;
        private int maxColorBits;
        private Node root;
        /// <summary>
        /// reducible[level] lists the inner nodes created at that depth, in creation order; Reduce
        /// takes nodes from the end of the deepest nonempty list.
        /// </summary>
        private List<Node>[] reducible;
        private int leaves;

        public OctreeQuantizer(int maxColors, int maxColorBits)
        {
            this.maxColors = maxColors;
            this.maxColorBits = maxColorBits;
        }

        public Bitmap Quantize(Image source)
        {
            int width = source.Width;
            int height = source.Height;
            Rectangle bounds = new Rectangle(0, 0, width, height);

            //Les pixels de la source en ARGB 32 bits
            int[] pixels = new int[width * height];
            // Drawing onto a 32bpp ARGB copy gives one int per pixel, laid out as 0xAARRGGBB,
            // whatever the source format.
            using (Bitmap copy = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(copy))
                {
                    g.DrawImage(source, 0, 0, width, height);
                }
                BitmapData data = copy.LockBits(bounds, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                // Rows are copied one at a time because Stride can be wider than width*4 bytes.
                for (int y = 0; y < height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * width, width);
                copy.UnlockBits(data);
            }

            //Construction de l'octree, réduit dès qu'il dépasse maxColors feuilles
            reducible = new List<Node>[maxColorBits];
            for (int i = 0; i < maxColorBits; i++)
                reducible[i] = new List<Node>();
            leaves = 0;
            root = NewNode(0);
            foreach (int pixel in pixels)
            {
                Node leaf = FindLeaf(pixel, true);
                leaf.Count++;
                leaf.Red += (pixel >> 16) & 0xFF;
                leaf.Green += (pixel >> 8) & 0xFF;
                leaf.Blue += pixel & 0xFF;
                // Shrinks the tree right after each insertion, so between pixels the leaf count is
                // back at or below maxColors.
                while (leaves > maxColors)
                    Reduce();
            }

            //La palette : la couleur moyenne de chaque feuille
            Bitmap result = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = result.Palette;
            int count = 0;
            FillPalette(root, palette, ref count);
            result.Palette = palette;

            //Chaque pixel pointe sur sa feuille
            BitmapData target = result.LockBits(bounds, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            byte[] row = new byte[width];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                    row[x] = (byte)FindLeaf(pixels[y * width + x], false).Index;
                Marshal.Copy(row, 0, target.Scan0 + y * target.Stride, width);
            }
            result.UnlockBits(target);
            return result;
        }

        private Node NewNode(int level)
        {
            Node node = new Node();
            // Nodes at depth maxColorBits are leaves and count toward leaves; shallower nodes get
            // eight child slots and become candidates for Reduce.
            if (level == maxColorBits)
            {
                node.Leaf = true;
                leaves++;
            }
            else
            {
                node.Children = new Node[8];
                reducible[level].Add(node);
            }
            return node;
        }

        //Descend dans l'octree selon les bits de la couleur, du plus fort au plus faible
        private Node FindLeaf(int pixel, bool create)
        {
            Node node = root;
            for (int level = 0; !node.Leaf; level++)
            {
                int shift = 7 - level;
                // The child index takes one bit each of red, green and blue at this depth. For
                // R=0xC0, G=0x40, B=0x80, level 0 reads bits 1,0,1 and gives child 5; level 1
                // reads 1,1,0 and gives child 6.
                int i = (((pixel >> (16 + shift)) & 1) << 2) | (((pixel >> (8 + shift)) & 1) << 1) | ((pixel >> shift) & 1);
                if (node.Children[i] == null && create)
                    node.Children[i] = NewNode(level + 1);
                node = node.Children[i];
            }
            return node;
        }

        //Fusionne dans leur parent les feuilles du noeud le plus profond ajouté en dernier
        private void Reduce()
        {
            // Choosing the deepest nonempty level means every child of the picked node is already
            // a leaf, so summing their totals loses no pixels.
            int level = maxColorBits - 1;
            while (reducible[level].Count == 0)
                level--;
            List<Node> nodes = reducible[level];
            Node node = nodes[nodes.Count - 1];
            nodes.RemoveAt(nodes.Count - 1);
            foreach (Node child in node.Children)
            {
                if (child == null)
                    continue;
                node.Count += child.Count;
                node.Red += child.Red;
                node.Green += child.Green;
                node.Blue += child.Blue;
                // Each merged child removes one leaf and the node itself adds one, so merging 3
                // children lowers leaves by 2.
                leaves--;
            }
            node.Children = null;
            node.Leaf = true;
            leaves++;
        }

        private void FillPalette(Node node, ColorPalette palette, ref int count)
        {
            if (node.Leaf)
            {
                node.Index = count;
                // Each channel's average is its sum divided by the count: reds 100 and 110 in one
                // leaf give 105. Count is at least 1, because a leaf receives its pixel right
                // after it is created. Alpha is dropped, so every entry is opaque.
                palette.Entries[count++] = Color.FromArgb((int)(node.Red / node.Count), (int)(node.Green / node.Count), (int)(node.Blue / node.Count));
                return;
            }
            foreach (Node child in node.Children)
            {
                if (child != null)
                    FillPalette(child, palette, ref count);
            }
        }
    }
}
