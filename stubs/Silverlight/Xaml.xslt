<!-- Stand-in for Silverlight's XAML build step: named fields and InitializeComponent(). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
  <xsl:output method="text"/>
  <xsl:param name="uri"/>
  <xsl:template match="/*">using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace <xsl:value-of select="substring-before(@x:Class, '.')"/>
{
    partial class <xsl:value-of select="substring-after(@x:Class, '.')"/>
    {<xsl:for-each select="//*[@x:Name]">
        internal <xsl:value-of select="concat(local-name(), ' ', @x:Name)"/>;</xsl:for-each>

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("<xsl:value-of select="$uri"/>", UriKind.Relative));<xsl:for-each select="//*[@x:Name]">
            this.<xsl:value-of select="concat(@x:Name, ' = (', local-name(), ')FindName(&quot;', @x:Name, '&quot;)')"/>;</xsl:for-each>
        }
    }
}
</xsl:template>
</xsl:stylesheet>
